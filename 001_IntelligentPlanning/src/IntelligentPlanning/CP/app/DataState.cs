namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 用户状态
    /// </summary>
    public enum DataState
    {
    }
}
