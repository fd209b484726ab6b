using System;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 开奖数据
    /// </summary>
    [Serializable]
    public class OpenData
    {
        /// <summary>
        /// Marked Serializable, so renaming or retyping these properties changes the serialized
        /// form.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 期号
        /// </summary>
        public string IssueNo { get; set; }
        /// <summary>
        /// 开奖号码
        /// </summary>
        public string OpenNum { get; set; }
        /// <summary>
        /// 开奖时间
        /// </summary>
        public DateTime OpenTime { get; set; }
    }
}
