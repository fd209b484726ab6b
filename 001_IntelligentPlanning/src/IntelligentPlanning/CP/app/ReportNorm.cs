namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 报表中的一个指标
    /// </summary>
    public class ReportNorm
    {
        /// <summary>
        /// 指标
        /// </summary>
        public LotteryDataNorm Norm { get; set; }

        /// <summary>
        /// 显示方式
        /// </summary>
        public int ShowType { get; set; }

        /// <summary>
        /// 克隆自身，指标对象共用
        /// </summary>
        public ReportNorm Clone()
        {
            return new ReportNorm { Norm = Norm, ShowType = ShowType };
        }
    }
}
