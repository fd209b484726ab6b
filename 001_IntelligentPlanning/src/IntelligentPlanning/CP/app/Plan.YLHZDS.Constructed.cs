/**
 * 遗漏回追胆/杀码系列
**/
namespace IntelligentPlanning.CP.app
{
	public partial class Extend_YLHZDSPlan
	{
		/// <summary>
		/// The count ceiling is the range width minus the entries in Norm.FN; the floor is 1.
		/// </summary>
		public Extend_YLHZDSPlan( LotteryDataNorm norm )
		{
			Norm = norm;
			MaxDMSMCount = (int)Norm.MaxValue - (int)Norm.MinValue - Norm.FN.Count;
			MinDMSMCount = 1;
		}
	}
}
