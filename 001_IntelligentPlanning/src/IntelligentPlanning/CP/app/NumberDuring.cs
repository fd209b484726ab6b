namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 取值区间
    /// </summary>
    public struct NumberDuring
    {
        /// <summary>
        /// 最大值
        /// </summary>
        public byte MaxValue { get; set; }
        /// <summary>
        /// 最小值
        /// </summary>
        public byte MinValue { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="maxValue">最大值</param>
        /// <param name="minValue">最小值</param>
        public NumberDuring(byte maxValue, byte minValue)
        {
            // Gives every field a value before the properties are set, as a struct constructor
            // requires.
            this = new NumberDuring();
            MaxValue = maxValue;
            MinValue = minValue;
        }
    }
}
