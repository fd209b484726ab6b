// 遗漏回追系列
namespace IntelligentPlanning.CP.app
{
	public class Extend_YLHZPlan: Extend_BasicPlan
	{
		public override string DefaultGroup
		{
			get{
				return "遗漏回追系列";
			}
		}

		public Extend_YLHZPlan( LotteryDataNorm norm )
			: base( norm )
		{
		}
		/// <summary>
		/// Walks back from the given draw through PrevData, collecting distinct norm values in
		/// order of most recent appearance. Reversing puts the longest-absent values first, and the
		/// first DMSMCount are kept. Example: range 0..3, history newest-first 2,2,0,1,3 gives
		/// [2,0,1,3], reversed [3,1,0,2], so DMSMCount 2 yields [3,1]. A shortfall is padded with
		/// unused values from the minimum upward.
		/// </summary>
		public override DMSMObject GetDMSM( LotteryData data, PlanParameter planParameter )
		{
			if( planParameter == null ) planParameter = CurParameterCopy;
			LotteryData curData = data;
			int totalCount = (int)(Norm.MaxValue - Norm.MinValue + 1);
			System.Collections.Generic.List< int > allValue = new System.Collections.Generic.List<int>( totalCount );
			System.Collections.Generic.List< int > list = new System.Collections.Generic.List<int>( planParameter.DMSMCount );
			if( DataDuring == null )
			{
				#region
				// Stops once every value in the range has been seen or the history runs out.
				for( ; curData != null && allValue.Count < totalCount; curData = curData.PrevData )
				{
					int nNumber = GetNormValue( curData );
					if( !allValue.Contains( nNumber ) )
						allValue.Add( nNumber );
				}
				allValue.Reverse( );

				if( allValue.Count < planParameter.DMSMCount )
				{
					list.AddRange( allValue );
				}
				else
				{
					list.AddRange( System.Linq.Enumerable.Take(allValue, planParameter.DMSMCount) );
				}

				if( list.Count < planParameter.DMSMCount )
				{
					for( int i = (int)Norm.MinValue; i <= Norm.MaxValue && list.Count < planParameter.DMSMCount; ++i )
					{
						if( !list.Contains( i ) ) list.Add( i );
					}
				}
				#endregion
			}
			else
			{
				// Same selection, but only values in DataDuring are collected or used as padding,
				// and the walk stops after DataDuring.Count distinct values.
				totalCount = DataDuring.Count;
				for( ; curData != null && allValue.Count < totalCount; curData = curData.PrevData )
				{
					int nNumber = GetNormValue( curData );
					if( !allValue.Contains( nNumber ) && DataDuring.Contains( nNumber ) )
						allValue.Add( nNumber );
				}
				allValue.Reverse( );

				if( allValue.Count < planParameter.DMSMCount )
				{
					list.AddRange( allValue );
				}
				else
				{
					list.AddRange( System.Linq.Enumerable.Take(allValue, planParameter.DMSMCount) );
				}

				if( list.Count < planParameter.DMSMCount )
				{
					for( int i = (int)Norm.MinValue; i <= Norm.MaxValue && list.Count < planParameter.DMSMCount; ++i )
					{
						if( !list.Contains( i ) && DataDuring.Contains( i ) ) list.Add( i );
					}
				}
			}
			DMSMObject obj = new DMSMObject( );
			int r_numLen = Norm.MaxValue.ToString().Length ;
			// Values with a label in Norm.Map show that label; other values are zero-padded.
			if( Norm.Map != null )
			{
				System.Collections.Generic.Dictionary<float,string> r_map = Norm.Map;
				System.Collections.Generic.List<string> l2 = new System.Collections.Generic.List<string>( list.Count );
				foreach( var item in list )
				{
					float l1 = item;
					string l3;
					if( r_map.TryGetValue( l1, out l3 ) )
						l2.Add( l3 );
					else
						l2.Add( item.ToString( ).PadLeft( r_numLen,'0' ) );
				}
				obj.PresentString = l2.ToSplitString( " " );
				obj.QunFaString = l2.ToSplitString( r_numLen > 1 ? " " : "" );
				obj.ValueList = l2;
			}
			else
			{
				obj.PresentString = list.ToSplitNumberString( r_numLen, " " );
				obj.QunFaString = list.ToSplitNumberString( r_numLen, r_numLen > 1 ? " " : "" );
				obj.ValueList = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(list, x => x.ToString( ).PadLeft( r_numLen, '0' )));
			}
			// Unlike GSPlan, the numbers stay in selection order, longest-absent first, rather
			// than sorted.
			obj.ActualValue = list;
			return obj;
		}
	}
}
