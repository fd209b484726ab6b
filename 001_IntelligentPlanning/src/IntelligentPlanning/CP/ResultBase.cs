namespace IntelligentPlanning.CP
{
    /// <summary>
    /// 请求返回结果基础类。
    /// </summary>
    public class ResultBase
    {
        /// <summary>
        /// 请求返回的结果，如果大于等于0，则结果为成功；否则，就为失败。
        /// </summary>
        public int Result
        {
            get;
            set;
        }

        /// <summary>
        /// 请求相关说明。
        /// </summary>
        public string Remarks
        {
            get;
            set;
        }

        /// <summary>
        /// 初始化Result为-1，Remarks为"系统错误"
        /// </summary>
        public ResultBase()
        {
            // Defaults mean failure, so a result that a request never fills in reads as failed
            // (Result below 0).
            Result = -1;
            Remarks = "系统错误";
        }
    }
}
