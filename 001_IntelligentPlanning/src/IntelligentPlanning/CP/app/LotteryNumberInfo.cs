namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 彩票号码信息
    /// </summary>
    public class LotteryNumberInfo
    {
        /// <summary>
        /// 名字
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// 取值上界
        /// </summary>
        public int MaxValue { get; private set; }
        /// <summary>
        /// 取值下界
        /// </summary>
        public int MinValue { get; private set; }


        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="name"></param>
        /// <param name="maxValue"></param>
        /// <param name="minValue"></param>
        public LotteryNumberInfo(string name, int maxValue, int minValue)
        {
            // Note that the constructor takes the upper bound before the lower bound.
            Name = name; MaxValue = maxValue; MinValue = minValue;
        }

        #endregion

        #region override

        public override string ToString()
        {
            return Name;
        }
        #endregion
    }
}
