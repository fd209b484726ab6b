namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 定杀码类型
    /// </summary>
    public enum DMSMType
    {
        /// <summary>
        /// 定码
        /// </summary>
        DM,
        /// <summary>
        /// 杀码
        /// </summary>
        SM
    }
}
