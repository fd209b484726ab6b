/**
 * 遗漏回追胆/杀码系列
**/
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning.CP.app
{
	public partial class Extend_YLHZDSPlan
	{

		public override string ToString( )
		{
			return Name;
		}
		/// <summary>
		/// Same longest-absent selection as Extend_YLHZPlan. Here the values are the raw numbers at
		/// the NumberIndexs positions of each draw, not a norm value. Within one draw, positions
		/// are read in NumberIndexs order before moving to the previous draw.
		/// </summary>
		public DMSMObject GetDMSM( LotteryData data, PlanParameter planParameter )
		{
			if( planParameter == null ) planParameter = CurParameterCopy;
			LotteryData curData = data;
			int totalCount = (int)(Norm.MaxValue - Norm.MinValue + 1);
			System.Collections.Generic.List< int > allValue = new System.Collections.Generic.List<int>( totalCount );
			System.Collections.Generic.List< int > list = new System.Collections.Generic.List<int>( planParameter.DMSMCount );
			if( DataDuring == null )
			{
				#region
				for( ; curData != null && allValue.Count < totalCount; curData = curData.PrevData )
				{
					foreach( int nIndex in NumberIndexs )
					{
						// Value is truncated to int.
						int nNumber = (int)curData.Data[ nIndex ].Value;
						if( !allValue.Contains( nNumber ) )
							allValue.Add( nNumber );
					}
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
					// Pads with the lowest unused range values until DMSMCount is reached.
					for( int i = (int)Norm.MinValue; i <= Norm.MaxValue; ++i )
					{
						if( list.Count >= planParameter.DMSMCount )
						{
							break;
						}
						if( !list.Contains( i ) )
						{
							list.Add( i );
						}
					}
				}
				#endregion
			}
			else
			{
				// With DataDuring set, only its members are collected or padded, and the walk
				// stops after DataDuring.Count distinct values.
				totalCount = DataDuring.Count;
				for( ; curData != null && allValue.Count < totalCount; curData = curData.PrevData )
				{
					foreach( int nIndex in NumberIndexs )
					{
						int nNumber = (int)curData.Data[ nIndex ].Value;
						if( !allValue.Contains( nNumber ) && DataDuring.Contains( nNumber ) )
							allValue.Add( nNumber );
					}
				}
				allValue.Reverse( );

				if( allValue.Count < planParameter.DMSMCount )
				{
					list.AddRange( allValue );
				}
				else
				{
					list.AddRange( System.Linq.Enumerable.Take( allValue, planParameter.DMSMCount ) );
				}

				if( list.Count < planParameter.DMSMCount )
				{
					for( int i = (int)Norm.MinValue; i <= Norm.MaxValue && list.Count < planParameter.DMSMCount; ++i )
					{
						if( !list.Contains( i ) && DataDuring.Contains( i ) )
						{
							list.Add( i );
						}
					}
				}
			}

			DMSMObject obj = new DMSMObject( );
			int r_numLen = Norm.MaxValue.ToString().Length ;
			// Mapped values show their label; the rest are zero-padded to the digit count of the
			// norm maximum.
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
						l2.Add( l1.ToString( ).PadLeft( r_numLen,'0' ) );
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
			obj.ActualValue = list;
			return obj;
		}
		/// <summary>
		/// Evaluates the norm once for the draw. DM scores int.MaxValue when the value is in the
		/// set; SM scores int.MaxValue when it is not. Otherwise the score is 0.
		/// </summary>
		public virtual ObjectResult CheckDMSMCorrection( LotteryData data, DMSMObject dmsm )
		{
			int nValue = GetNormValue( data );
			ObjectResult obj = new ObjectResult( 0, null, null );
			System.Collections.Generic.List< int > list = dmsm.ActualValue as System.Collections.Generic.List< int >;
			if( DSType == DMSMType.DM )
			{
				obj.Result = list.Contains( nValue ) ? int.MaxValue : 0;
			}
			else
			{
				obj.Result = !list.Contains( nValue ) ? int.MaxValue : 0;
			}
			// The draw text is zero-padded and space-separated when numbers need more than one
			// character.
			if( CoreApp.Current.CurrentLotteryInfo.NumberStringLen > 1 )
				obj.Data = System.Linq.Enumerable.Select(data.Data, x => x.Value).ToSplitNumberString(CoreApp.Current.CurrentLotteryInfo.NumberStringLen, " ");
			else
				obj.Data = data.Data.ToSplitString( "" );
			return obj;
		}
		/// <summary>
		/// E.g. norm name N and set [3,1] give 在(N,3,1) for DM and 不在(N,3,1) for SM.
		/// </summary>
		public virtual string GetGroupExpression( DMSMObject dmsm )
		{
			System.Collections.Generic.List< int > list = dmsm.ActualValue as System.Collections.Generic.List<int>;
			if( DSType == DMSMType.DM )
				return "在(" + Norm.Name + "," + list.ToSplitString( "," ) + ")";
			else
				return "不在(" + Norm.Name + "," + list.ToSplitString( "," ) + ")";
		}

		/// <summary>
		/// Compiles the norm expression on first use, then binds draw number i to variable i and
		/// evaluates. Reset and clearing follow, so nothing stays bound. NaN maps to Norm.MinValue
		/// before truncation to int.
		/// </summary>
		protected int GetNormValue( LotteryData data )
		{
			if( _function == null )
			{
				_dataVaribles = CoreApp.Current.CurrentClient.NormManager.NewBasicNormVariables();
				_function = IntelligentPlanning.DataEngine.NumberFunction.CreateFunction( 
					CoreApp.Current.CurrentClient.NormManager.GetActualExpression( Norm ), 
					_dataVaribles, null, null );
			}

			for( int i = 0; i < _dataVaribles.Length; ++i )
			{
				_dataVaribles[ i ].Data = data.Data[ i ];
			}
			float value = _function.GetData();
			_function.ResetData();
			if( float.IsNaN( value ) ) value = Norm.MinValue;
			foreach( var item in _dataVaribles ) item.Data = null;
			return (int)value;
		}
		private IntelligentPlanning.DataEngine.DataVariable[] _dataVaribles = null;
		private IntelligentPlanning.DataEngine.NumberFunction _function = null;
	}
}
