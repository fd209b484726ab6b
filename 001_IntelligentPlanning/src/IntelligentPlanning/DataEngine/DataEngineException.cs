/*
 * Carries an error message plus context lines added as the exception passes outward, and joins
 * them into one multi-line report.
 */
using System;
using System.Collections.Generic;

namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 数据引擎异常，逐层记录出错位置
    /// </summary>
    public class DataEngineException : Exception
    {
        private readonly List<string> _errorInfos = new List<string>();

        public DataEngineException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// 记录外层的出错信息
        /// </summary>
        public void PushErrorInfo(string info)
        {
            _errorInfos.Add(info);
        }

        /// <summary>
        /// 获取出错信息，由内到外每行一条
        /// </summary>
        public string GetStackErrorInfo()
        {
            // Message comes first, then pushed lines in push order: Message "bad token" with
            // pushes "in A" and "in B" yields three lines.
            List<string> lines = new List<string> { Message };
            lines.AddRange(_errorInfos);
            return string.Join(Environment.NewLine, lines);
        }
    }
}
