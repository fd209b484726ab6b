namespace IntelligentPlanning.CP.core
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum ConditionType
    {
        /// <summary>
        /// 定码
        /// </summary>
        Include,
        /// <summary>
        /// 杀码
        /// </summary>
        Exclude
    }
}
