/**
 * 组选系列的基础
**/
namespace IntelligentPlanning.CP.app
{
	public partial class GSPlan: NotifyPropertyChangedBase, IDataPlan
	{
		public bool IsCustomPlan
		{
			get
			{
				return false;
			}
		}
		public bool CanScreenDataDuring
		{
			get
			{
				// True only when the range spans more than two values; e.g. 0..1 gives false, 0..2
				// gives true.
				return ( _maxValue - _minValue > 1.0 );
			}
		}
		
		private PlanParameter _curParameterCopy = null; 
		/// <summary>
		/// Restricts the numbers GetDMSM may return. Setting it recomputes MaxDMSMCount: one less
		/// than the range size when null (0..9 gives 9), otherwise one less than the list count.
		/// </summary>
		public System.Collections.Generic.List< int > DataDuring {
			get{
				return _dataDuring;
			}
			set{
				_dataDuring = value;
				if( _dataDuring == null )
					MaxDMSMCount = (int)_maxValue - (int)_minValue;
				else
					MaxDMSMCount = _dataDuring.Count - 1;
			}
		}
		/// <summary>
		/// Built lazily on first read, mapping every integer in the range to zero-padded text. The
		/// width is the digit count of the maximum, e.g. max 10 gives format "D2", so 3 becomes
		/// "03". It is never rebuilt afterwards.
		/// </summary>
		public System.Collections.Generic.Dictionary< int, string > SourceDataDuring {
			get{
				if( _sourceDataDuring == null )
				{
					_sourceDataDuring = new System.Collections.Generic.Dictionary<int, string>( );
					string format = "D" + ((int)_maxValue).ToString( ).Length;
					for( int i = (int)_minValue; i <= _maxValue; ++i )
					{
						_sourceDataDuring.Add( i, i.ToString( format ) );
					}
				}
				return _sourceDataDuring;
			}
		}
		public int Index {
			get;
			set;
		}
		public string Name {
			get;
			private set;
		}
		public string Group {
			get;
			private set;
		}
		public string Description {
			get;
			set;
		}
		public System.Collections.Generic.List< PlanParameter > Parameters {
			get{
				return _parameters;
			}
		}
		/// <summary>
		/// The change notification is raised only when a different reference is assigned.
		/// </summary>
		public PlanParameter CurParameterCopy {
			get{
				return _curParameterCopy;
			}
			set{
				if( _curParameterCopy == value )
					return;
				_curParameterCopy = value;
				RaisePropertyChanged( "CurParameterCopy" );
			}
		}
		public System.Collections.Generic.List< LotteryDataNorm > Norms {
			get;
			private set;
		}
		public DMSMType DSType {
			get;
			private set;
		}
		public int MaxDMSMCount {
			get;
			private set;
		}
		public int MinDMSMCount {
			get;
			private set;
		}
		public int DefaultDSCount {
			get;
			private set;
		}
		public int DefaultCycle {
			get;
			private set;
		}
		public bool AllowSameNumber {
			get;
			private set;
		}

		private System.Collections.Generic.List< PlanParameter > _parameters = new System.Collections.Generic.List< PlanParameter >( );
		private System.Collections.Generic.List< int > _dataDuring = null;
		private System.Collections.Generic.Dictionary< int, string > _sourceDataDuring = null;

		/// <summary>
		/// Copies the norms and widens the shared range to cover every norm, e.g. norms 0..9 and
		/// 1..11 give 0..11 and MaxDMSMCount 11.
		/// </summary>
		public GSPlan( System.Collections.Generic.IEnumerable< LotteryDataNorm > norms )
		{
			Norms = new System.Collections.Generic.List< LotteryDataNorm >( norms );
			foreach( LotteryDataNorm norm in norms )
			{
				_minValue = System.Math.Min( _minValue, norm.MinValue );
				_maxValue = System.Math.Max( _maxValue, norm.MaxValue );
			}
			MaxDMSMCount = (int)_maxValue - (int)_minValue;
			MinDMSMCount = 1;
		}

		/// <summary>
		/// Absent attributes get defaults. For example, DefaultDSCount is three quarters of
		/// MaxDMSMCount (9 gives 6), DefaultCycle is 3, and Index is int.MaxValue. Unparsable
		/// values make Convert throw. AllowSameNumber is true unless the attribute says otherwise.
		/// When it is false, MinDMSMCount rises to the norm count, so a set can hold a distinct
		/// value for every norm.
		/// </summary>
		public void LoadXml( System.Xml.Linq.XElement config )
		{
			if( config == null ) return;
			var attrib = config.Attribute( "DSType" );
			if( attrib != null ) DSType = (DMSMType)System.Convert.ToInt32( attrib.Value );
			attrib = config.Attribute( "Name" );
			if( attrib != null ) Name = attrib.Value;
			attrib = config.Attribute( "Group" );
			Group = attrib == null ? DEFAULT_GROUPNAME : attrib.Value;
			attrib = config.Attribute( "Description" );
			if( attrib != null ) Description = attrib.Value;
			attrib = config.Attribute( "DefaultDSCount" );
			DefaultDSCount = attrib == null ? MaxDMSMCount * 3 / 4 : System.Convert.ToInt32( attrib.Value );
			attrib = config.Attribute( "DefaultCycle" );
			DefaultCycle = attrib == null ? 3 : System.Convert.ToInt32( attrib.Value );
			attrib = config.Attribute( "Index" );
			Index = attrib == null ? int.MaxValue : System.Convert.ToInt32( attrib.Value );
			attrib = config.Attribute( "AllowSameNumber" );
			AllowSameNumber = attrib == null || System.Convert.ToBoolean( attrib.Value );
			if( AllowSameNumber ) return;
			MinDMSMCount = Norms.Count;
		}
	}	
}
