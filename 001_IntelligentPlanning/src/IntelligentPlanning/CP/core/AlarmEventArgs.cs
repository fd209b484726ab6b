using System;
using System.Collections.Generic;

namespace IntelligentPlanning.CP.core
{
    /// <summary>
    /// 警报事件参数类。
    /// </summary>
    public class AlarmEventArgs : EventArgs
    {
        /// <summary>
        /// 获取警报信息列表。
        /// </summary>
        public List<app.AlarmInfo> AlarmInfos { get; private set; }
        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="alarmInfos">要警报的信息</param>
        public AlarmEventArgs(List<app.AlarmInfo> alarmInfos)
        {
            // Keeps the caller's list instance itself, so changes made to it later are seen by
            // handlers.
            AlarmInfos = alarmInfos;
        }
    }
}
