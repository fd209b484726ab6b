/**
 * 遗漏回追胆/杀码系列
**/
using System.Linq;

namespace IntelligentPlanning.CP.app
{
	public partial class Extend_YLHZDSPlan
	{
		/// <summary>
		/// Attributes that are absent leave Name, Group, Description and DSType unchanged.
		/// </summary>
		public virtual void LoadXml( System.Xml.Linq.XElement config )
		{
			if (config == null) return;
			var attrib = config.Attribute( "DSType" );
			if( attrib != null )
			{
				DSType = (DMSMType)System.Convert.ToInt32( attrib.Value );
			}
			attrib = config.Attribute( "Name" );
			if( attrib != null )
			{
				Name = attrib.Value;
			}
			attrib = config.Attribute( "Group" );
			if( attrib != null )
			{
				Group = attrib.Value;
			}
			attrib = config.Attribute( "Description" );
			if( attrib != null )
			{
				Description = attrib.Value;
			}
			attrib = config.Attribute( "DefaultDSCount" );
			if( attrib != null )
			{
				DefaultDSCount = System.Convert.ToInt32( attrib.Value );
			}
			else
			{
				// Default count: 1 for small ranges, otherwise min(10, (MaxDMSMCount+1)/2)+1. For
				// example, 9 gives 6 and 30 gives 11.
				if( MaxDMSMCount < 3 )
				{
					DefaultDSCount = 1;
				}
				else
				{
					DefaultDSCount = System.Math.Min( 10, ( MaxDMSMCount + 1 )/2 ) + 1;
				}
			}
			attrib = config.Attribute( "DefaultCycle" );
			DefaultCycle = attrib == null? 3:System.Convert.ToInt32( attrib.Value );
			attrib = config.Attribute( "Index" );
			Index = attrib == null ? int.MaxValue : System.Convert.ToInt32( attrib.Value );
			// NumberIndexs is mandatory; "1,,3" parses to [1,3] because empty entries are dropped.
			attrib = config.Attribute( "NumberIndexs" );
			if( attrib != null )
			{
				System.Collections.Generic.IEnumerable< string > strs = attrib.Value.Split( new char[]{','}, System.StringSplitOptions.RemoveEmptyEntries );
				NumberIndexs = strs.Select( x=>System.Convert.ToInt32( x ) ).ToList(); 
			}
			else throw new System.Exception( "NumberIndexs不能为空！" );
		}
	}
}
