namespace IntelligentPlanning.CP.core
{
    /// <summary>
    /// 条件表达式结果数据。
    /// </summary>
    public struct ConditionExpData
    {
        /// <summary>
        /// 结果。
        /// </summary>
        public int Result { get; private set; }
        /// <summary>
        /// 说明。
        /// </summary>
        public string Remarks { get; private set; }
        /// <summary>
        /// 数据。
        /// </summary>
        public string Data { get; private set; }

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="result">结果</param>
        /// <param name="data">数据</param>
        /// <param name="remarks">说明</param>
        public ConditionExpData(int result = 0, string data = null, string remarks = null)
            : this()
        {
            // The : this() call lets a struct constructor assign auto-properties.
            // default(ConditionExpData) equals calling this with no arguments: Result 0, Data and
            // Remarks null.
            Result = result;
            Data = data;
            Remarks = remarks;
        }
    }
}
