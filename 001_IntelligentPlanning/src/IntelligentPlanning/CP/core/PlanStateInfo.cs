using IntelligentPlanning.CP.app;

namespace IntelligentPlanning.CP.core
{
    /// <summary>
    /// 方案状态
    /// </summary>
    public class PlanStateInfo
    {
        /// <summary>
        /// Filled on first read from Parameter and never recomputed, so a later Parameter change
        /// keeps the old string.
        /// </summary>
        private string _modulusString;
        /// <summary>
        /// 当前的参数名称
        /// </summary>
        public string PlanParameterName
        {
            get
            {
                if (Parameter != null)
                    return Parameter.Name;
                else
                    return null;
            }
        }

        public string ModulusString
        {
            get
            {
                // Throws if Parameter is null at first access.
                if (_modulusString == null)
                    _modulusString = this.Parameter.GetModulusString();

                return _modulusString;
            }
        }
        /// <summary>
        /// 设为1时该属性比例为1:1,众乘的倍率=2^(1+(Correction-1)*0.5)
        /// </summary>
        public double Correction { get; set; }
        /// <summary>
        /// 循环次数，1表示一遍，2表示第二遍。。。
        /// </summary>
        public int ClycleCount { get; set; }
        /// <summary>
        /// 从投入到开奖总期数
        /// </summary>
        public int RemainTermCount { get; set; }
        /// <summary>
        /// 当前连龙
        /// </summary>
        public int CurRight { get; set; }
        /// <summary>
        /// 当前连败
        /// </summary>
        public int CurError { get; set; }
        /// <summary>
        /// 最高连龙
        /// </summary>
        public int MaxRight { get; set; }
        /// <summary>
        /// 最高连败
        /// </summary>
        public int MaxError { get; set; }
        /// <summary>
        /// 下期定位
        /// </summary>
        public string NextData { get; set; }
        /// <summary>
        /// 当前方案投入参数
        /// </summary>
        public PlanParameter Parameter { get; set; }
        /// <summary>
        /// 当前结果集合
        /// </summary>
        public DMSMResult DMSMResultData { get; set; }
    }
}
