// 遗漏回追胆/杀码系列
namespace IntelligentPlanning.CP.app
{
	public partial class Extend_YLHZDSPlan: NotifyPropertyChangedBase, IDataPlan
	{
		public bool IsCustomPlan
		{
			get{
				return true;
			}
		}
		/// <summary>
		/// True only when the norm range spans more than two values.
		/// </summary>
		public virtual bool CanScreenDataDuring
		{
			get{
				return ( Norm.MaxValue - Norm.MinValue > 1f );
			}
		}
		private PlanParameter _curParameterCopy = null; 
		/// <summary>
		/// Setting it recomputes MaxDMSMCount: range width minus Norm.FN entries when null (the
		/// same as the constructor), otherwise one less than the list count.
		/// </summary>
		public System.Collections.Generic.List< int > DataDuring {
			get{
				return _dataDuring;
			}
			set{
				_dataDuring = value;
				if( _dataDuring == null )
				{
					MaxDMSMCount = (int)Norm.MaxValue - (int)Norm.MinValue - Norm.FN.Count;
				}
				else
					MaxDMSMCount = _dataDuring.Count - 1;
			}
		}
		/// <summary>
		/// Built once on first read. Each range integer maps to its Norm.Map label when present,
		/// otherwise to zero-padded text whose width is the length of the maximum's text.
		/// </summary>
		public System.Collections.Generic.Dictionary< int, string > SourceDataDuring {
			get{
				if( _sourceDataDuring == null )
				{
					_sourceDataDuring = new System.Collections.Generic.Dictionary<int, string>( );
					string f = "D" + Norm.MaxValue.ToString( ).Length;
					if( Norm.Map == null )
					{
						for( int i = (int)Norm.MinValue; i <= Norm.MaxValue; ++i )
						{
							_sourceDataDuring.Add( i, i.ToString( f ) );
						}
					}
					else
					{
						for( int i = (int)Norm.MinValue; i <= Norm.MaxValue; ++i )
						{
							string strName = null;
							if( Norm.Map.TryGetValue( (float)i, out strName ) )
							{
								_sourceDataDuring.Add( i, strName );
							}
							else
							{
								_sourceDataDuring.Add( i, i.ToString( f ) );
							}
						}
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
			private set;
		}
		public System.Collections.Generic.List<PlanParameter> Parameters {
			get{
				return _parameters;
			}
		}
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
		public LotteryDataNorm Norm {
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
		/// <summary>
		/// Positions in each draw's Data that GetDMSM reads; LoadXml throws if the config lacks
		/// them.
		/// </summary>
		public System.Collections.Generic.List< int > NumberIndexs {
			get;
			set;
		}
		private System.Collections.Generic.List< PlanParameter > _parameters = new System.Collections.Generic.List< PlanParameter >( );
		private System.Collections.Generic.List< int > _dataDuring = null;
		private System.Collections.Generic.Dictionary< int, string > _sourceDataDuring = null;
	}
}
