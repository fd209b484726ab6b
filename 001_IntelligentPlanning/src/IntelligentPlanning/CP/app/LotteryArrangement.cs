namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 号码排列方式
    /// </summary>
    public enum LotteryArrangement
    {
        /// <summary>
        /// 可重复排列
        /// </summary>
        RepeatPermutation,
        /// <summary>
        /// 不重复排列
        /// </summary>
        DistrinctPermutation,
        /// <summary>
        /// 可重复组合
        /// </summary>
        RepeatCombination,
        /// <summary>
        /// 不重复组合
        /// </summary>
        DistrinctCombination
    }
}
