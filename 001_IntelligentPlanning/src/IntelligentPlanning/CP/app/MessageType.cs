namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// 普通消息
        /// </summary>
        Common
    }
}
