using System.Collections.Generic;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 全局状态
    /// </summary>
    public static class Public
    {
        /// <summary>
        /// 当前彩种代码，选择 AppConfig_/NormConfig_ 配置和设置文件
        /// </summary>
        public static string cName;

        /// <summary>
        /// 当前玩法
        /// </summary>
        public static LotteryPlayType _currentPlayType;

        /// <summary>
        /// 当前计划的组号表达式
        /// </summary>
        public static string jh;

        /// <summary>
        /// 当前预测值
        /// </summary>
        public static string ycz;

        /// <summary>
        /// 是否显示共享的预测值
        /// </summary>
        public static bool zt;

        /// <summary>
        /// 每个计划窗口的共享结果
        /// </summary>
        public static List<myGX> mygx = new List<myGX>();
    }

    /// <summary>
    /// 一个计划窗口的共享结果
    /// </summary>
    public class myGX
    {
        public string name;
        public string jh;
        public LotteryPlayType _currentPlayType;
        public string ycz;
    }
}
