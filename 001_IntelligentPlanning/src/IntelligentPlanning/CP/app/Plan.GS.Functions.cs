/**
 * 组选系列的基础
**/
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
namespace IntelligentPlanning.CP.app
{
	partial class GSPlan
	{
		/// <summary>
		/// Group name that GSPlan.LoadXml assigns when the config has no "Group" attribute.
		/// </summary>
		public const string DEFAULT_GROUPNAME = "组选系列";

		public override string ToString( )
		{
			return Name;
		}
		/// <summary>
		/// Builds DMSMCount distinct numbers. For each slot x, every norm value of the draw goes
		/// through planParameter.GetNextValue along with x, the term and the range. The results are
		/// summed and folded into [_minValue, _maxValue]. If that number is taken, or falls outside
		/// the range or outside DataDuring, a search picks the nearest free value instead.
		/// </summary>
		public DMSMObject GetDMSM( LotteryData data, PlanParameter planParameter )
		{
			// A null parameter falls back to the current parameter copy.
			if( planParameter == null ) planParameter = CurParameterCopy;
			int[] nNorms = GetNormValue( data );
			int modulus = planParameter.Modulus.Length;
			int limit = MaxDMSMCount;
			System.Collections.Generic.List< int > list = new System.Collections.Generic.List<int>( planParameter.DMSMCount );
			for( int x = 0; x < planParameter.DMSMCount; ++x )
			{
				int[] z = new int[ Norms.Count ];
				for( int c = 0; c < Norms.Count; ++c )
				{
					// The absolute value is written back into nNorms, so later slots reuse the
					// already non-negative values.
					nNorms[ c ] = System.Math.Abs( nNorms[ c ] );
					z[ c ] = planParameter.GetNextValue( x, nNorms[ c ], data.Term, (int)_minValue, (int)_maxValue );
				}
				// Folds the sum into the range, e.g. min 0, max 9, sum 23 gives 23 % 10 + 0 = 3.
				int nCurrentValue = (int)(z.Sum() % ( _maxValue - _minValue + 1 ) + _minValue);
				// Downward probe; it starts one below the candidate while the upward probe moves
				// the candidate itself.
				int curValue2 = nCurrentValue - 1;
				if( DataDuring == null )
				{
					// Each pass moves the candidate up by one, then checks the downward probe
					// first. With range 0..9, list {3}, candidate 3: the candidate becomes 4 and
					// probe 2 is free, so 2 wins. With list {3,2} the probe drops to 1, and the
					// loop stops at 4 because 4 is free. It throws once the probe is below the
					// minimum and the candidate is above the maximum.
					while( nCurrentValue > _maxValue || list.Contains( nCurrentValue ) )
					{
						nCurrentValue += 1;
						if( curValue2 >= _minValue && !list.Contains( curValue2 ) )
						{
							nCurrentValue = curValue2;
							break;
						}
						curValue2--;
						if( curValue2 < _minValue && nCurrentValue > _maxValue )
						{
							throw new Exception( "获取胆码/杀码时出错：GetDMSM" );
						}
					}
				}
				else
				{
					// Same search, but "free" means a member of DataDuring that is not yet chosen.
					// The give-up test still uses the full range bounds.
					while( !DataDuring.Contains( nCurrentValue ) || list.Contains( nCurrentValue ) )
					{
						nCurrentValue += 1;
						if( DataDuring.Contains( curValue2 ) && !list.Contains( curValue2 ) )
						{
							nCurrentValue = curValue2;
							break;
						}
						curValue2--;
						if( curValue2 < _minValue && nCurrentValue > _maxValue )
						{
							throw new Exception( "获取胆码/杀码时出错：GetDMSM" );
						}
					}
				}
				list.Add( nCurrentValue );
			}
			DMSMObject obj = new DMSMObject( );
			// The stored numbers are sorted ascending, whatever order the slots produced them in.
			System.Collections.Generic.List<int> l1 = list.OrderBy( n => n ).ToList<int>( );
			obj.ActualValue = l1;
			// Pad width is the digit count of the largest norm maximum, e.g. max 11 gives width 2,
			// so 5 prints as "05".
			int r_numLen = Norms.Max( n => n.MaxValue ).ToString( ).Length;
			string l2 = l1.ToSplitNumberString( r_numLen, " " );
			obj.PresentString = l2;
			// With single-digit numbers the compact string has no separator, e.g. "358".
			string l3 = l1.ToSplitNumberString( r_numLen, r_numLen > 1 ? " " : "" );
			obj.QunFaString = l3;
			System.Collections.Generic.List< string > l4 = l1.Select( x=>x.ToString().PadLeft( r_numLen, '0' ) ).ToList( );
			obj.ValueList = l4;

			return obj;
		}
		/// <summary>
		/// Scores one draw against a number set. If repeats are not allowed and any two norm values
		/// are equal, the score is 0. Otherwise a hit means every norm value is in the set. For DM
		/// a hit scores int.MaxValue; for SM a hit scores 0 and a miss scores int.MaxValue.
		/// </summary>
		public ObjectResult CheckDMSMCorrection( LotteryData data, DMSMObject dmsm )
		{
			int[] nValue = GetNormValue( data );
			ObjectResult obj = new ObjectResult( 0, null, null );
			if( !AllowSameNumber && nValue.GroupBy( n => n ).Count( n => n.Count() > 1 ) != 0 )
			{
				obj.Result = 0;
			}
			else
			{
				System.Collections.Generic.List<int> dmsmList = dmsm.ActualValue as System.Collections.Generic.List<int>;
				int nCode = 1;
				foreach( int item in nValue )
				{
					if( !dmsmList.Contains( item ) )
					{
						nCode = 0;
						break;
					}
				}
				obj.Result = DSType == DMSMType.DM ? ( nCode == 1 ? int.MaxValue : 0 ) : ( nCode == 1 ? 0 : int.MaxValue );
			}
			
			// The draw text is concatenated for single-character numbers, otherwise zero-padded to
			// NumberStringLen and space-separated.
			if( CoreApp.Current.CurrentLotteryInfo.NumberStringLen <= 1 )
				obj.Data = data.Data.ToSplitString( "" );
			else
				obj.Data = data.Data.Select( n => n.Value ).ToSplitNumberString( CoreApp.Current.CurrentLotteryInfo.NumberStringLen, " " );

			return obj;
		}
		/// <summary>
		/// Produces an expression such as 并(等于(不同数(norms),count),在(name,1,2,3),...). The
		/// distinctness clause appears only when repeats are disallowed. For SM the whole thing is
		/// wrapped in 不(...).
		/// </summary>
		public string GetGroupExpression( DMSMObject dmsm )
		{
			System.Collections.Generic.List< int > list = dmsm.ActualValue as System.Collections.Generic.List<int>;
			System.Text.StringBuilder sb = new System.Text.StringBuilder( );
			sb.Append( "并(" );
			if( !AllowSameNumber )
			{
				sb.Append( "等于(" );
				sb.Append( "不同数(" );
				sb.Append( Norms.ToSplitString( "," ) );
				sb.Append( ")" );
				sb.Append( "," );
				sb.Append( Norms.Count );
				sb.Append( ")" );
				sb.Append( "," );
			}
			for( int i = 0; i < Norms.Count; ++i )
			{
				sb.Append( "在(" );
				sb.Append( Norms[ i ].Name );
				sb.Append( "," );
				sb.Append( list.ToSplitString( "," ) );
				sb.Append( ")" );
				sb.Append( "," );
			}
			StringBuilder l1 = sb;
			// Drops the trailing comma left by the last appended clause before closing the outer
			// parenthesis.
			int startIndex = l1.Length - 1;
			int length = 1;
			l1.Remove( startIndex, length );
			sb.Append( ")" );
			if( DSType == DMSMType.SM )
			{
				sb.Insert( 0, "不(" );
				sb.Append( ")" );
			}
			return sb.ToString( );
		}

		private readonly object _initLock = new object();
		/// <summary>
		/// Compiles each norm's expression into a NumberFunction over one shared variable set, with
		/// a shared result dictionary. The lock plus the re-check makes the build run once.
		/// _dataVaribles is assigned before the barrier and _functions after it, so the unlocked
		/// null check in GetNormValue never sees functions without their variables.
		/// </summary>
		private void Init( )
		{
			lock( _initLock )
			{
				if( _functions != null )
				{
					return;
				}

				DataEngine.DataVariable[] vars = null;
				DataEngine.NumberFunction[] functions = null;

				vars = CoreApp.Current.CurrentClient.NormManager.NewBasicNormVariables();
				Dictionary<string, DataEngine.NumberFunction> funResult = new Dictionary<string, DataEngine.NumberFunction>( );
				functions = new DataEngine.NumberFunction[ Norms.Count ];
				for( int i = 0; i < Norms.Count; ++i ) functions[ i ] = DataEngine.NumberFunction.CreateFunction( CoreApp.Current.CurrentClient.NormManager.GetActualExpression( Norms[ i ] ), vars, null, funResult );
				_dataVaribles = vars;

				System.Threading.Thread.MemoryBarrier();
				_functions = functions;
			}
		}
		/// <summary>
		/// Binds draw number i to variable i and evaluates each norm function in Norms order. NaN
		/// becomes that norm's MinValue, and the result is truncated to int. The functions are then
		/// reset and the variables cleared, so no draw data stays attached between calls.
		/// </summary>
		private int[] GetNormValue( LotteryData data )
		{
			if( _functions == null ) Init( );

			for( int i = 0; i < _dataVaribles.Length; ++i )
			{
				_dataVaribles[ i ].Data = data.Data[ i ];
			}
			int[] nValues = new int[Norms.Count];
			for( int i = 0; i < _functions.Length; ++i )
			{
				float f = _functions[i].GetData();
				if( float.IsNaN( f ) ) f = Norms[ i ].MinValue;
				nValues[ i ] = (int)f;
			}
			foreach( var item in _functions ) item.ResetData();
			foreach( var item in _dataVaribles ) item.Data = null;
			return nValues;
		}

		DataEngine.DataVariable[] _dataVaribles = null;
		DataEngine.NumberFunction[] _functions = null;
		/// <summary>
		/// Start at opposite extremes so the constructor's Min/Max pass takes its bounds from the
		/// first norm.
		/// </summary>
		private double _minValue = double.MaxValue;
		private double _maxValue = double.MinValue;
	}
}
