/*
 * Holds per-edition settings that the constructor reads once from a config element. Ten properties
 * have private setters, so they are fixed after construction. Four tuning values have public
 * setters. Three of them start from field initializers and are overwritten only when their element
 * is present.
 */
using System;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace IntelligentPlanning.CP.core
{
    /// <summary>
    /// 应用程序扩展属性类，用于保存系统专业版属性。
    /// </summary>
    public class CoreAppExtendProperties
    {
        /// <summary>
        /// 最多数据长度。
        /// </summary>
        public int MaxDataCount { get; private set; }
        /// <summary>
        /// 隐藏联系方式。
        /// </summary>
        public bool HideContactInfo { get; private set; }
        /// <summary>
        /// 使用高级推送。
        /// </summary>
        public bool PushAdvancedSoft { get; private set; }
        /// <summary>
        /// 自动投注网页
        /// </summary>
        public string TouzhuWebPage { get; private set; }
        /// <summary>
        /// 自动投注网址
        /// </summary>
        public string TouzhuUrl { get; private set; }
        /// <summary>
        /// 是否有大号码数据。
        /// </summary>
        public bool HasLargeGroupData { get; private set; }
        /// <summary>
        /// 允许从网上发送计划。
        /// </summary>
        public bool AllowWebSendPlan { get; private set; }
        /// <summary>
        /// 允许设置皮肤颜色。
        /// </summary>
        public bool AllowSetThemeColor { get; private set; }
        /// <summary>
        /// 允许使用警报
        /// </summary>
        public bool AllowAlarm { get; private set; }
        /// <summary>
        /// 隐藏搜码
        /// </summary>
        public bool HideSouShui { get; set; }
        /// <summary>
        /// 保存计算所用的最近的实际开奖号码数量。
        /// </summary>
        public Nullable<int> ActualLotteryNumberCount { get; private set; }
        /// <summary>
        /// 获取或设置默认计划为显示最近多少期的数据.
        /// </summary>
        public int DefaultPlanDateCount { get { return _defaultPlanDateCount; } set { _defaultPlanDateCount = value; } }
        /// <summary>
        /// The default of 40 changes only through the setter, because the constructor reads no
        /// element for this value.
        /// </summary>
        private int _defaultPlanDateCount = 40;
        /// <summary>
        /// 获取或设置第一次计划错后倍数矫正。
        /// </summary>
        public int FirstSearchTime { get { return _firstSearchTime; } set { _firstSearchTime = value; } }
        /// <summary>
        /// Stays 2 unless a FirstSearchTime element is present.
        /// </summary>
        private int _firstSearchTime = 2;
        /// <summary>
        /// 获取或设置第一次计划的矫正值。
        /// </summary>
        public double FirstPlanCorrection { get { return _firstPlanCorrection; } set { _firstPlanCorrection = value; } }
        /// <summary>
        /// Stays 0.7 unless a FirstPlanCorrection element is present.
        /// </summary>
        private double _firstPlanCorrection = 0.7;
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="config">扩展属性</param>
        public CoreAppExtendProperties(XElement config)
        {
            // These five elements must exist, because Element returns null for a missing one and
            // reading Value then throws. Text that Convert cannot parse, such as "yes" for a bool,
            // throws FormatException.
            MaxDataCount = Convert.ToInt32(config.Element("MaxDataCount").Value);
            HideContactInfo = Convert.ToBoolean(config.Element("HideContactInfo").Value);
            PushAdvancedSoft = Convert.ToBoolean(config.Element("PushAdvancedSoft").Value);
            HasLargeGroupData = Convert.ToBoolean(config.Element("HasLargeGroupData").Value);
            AllowWebSendPlan = Convert.ToBoolean(config.Element("AllowWebSendPlan").Value);
            // Optional flag: when the element is absent, it keeps the bool default of false.
            if (config.Element("AllowSetThemeColor") != null)
            {
                AllowSetThemeColor = Convert.ToBoolean(config.Element("AllowSetThemeColor").Value);
            }
            if (config.Element("AllowAlarm") != null)
            {
                AllowAlarm = Convert.ToBoolean(config.Element("AllowAlarm").Value);
            }
            // Both betting elements are required like the first five, and their text is stored as
            // is without parsing.
            TouzhuUrl = config.Element("TouzhuUrl").Value;
            TouzhuWebPage = config.Element("TouzhuWebPage").Value;
            // The element variable is reused so each optional element is looked up once rather
            // than twice.
            var element = config.Element("HideSouShui");
            if (element != null)
            {
                HideSouShui = Convert.ToBoolean(element.Value);
            }
            element = config.Element("FirstSearchTime");
            if (element != null)
            {
                FirstSearchTime = Convert.ToInt32(element.Value);
            }
            element = config.Element("FirstPlanCorrection");
            if (element != null)
            {
                FirstPlanCorrection = Convert.ToDouble(element.Value);
            }
            element = config.Element("ActualLotteryNumberCount");
            if (element != null)
            {
                // Left null when the element is missing, which lets callers tell an unset count
                // apart from any configured number.
                ActualLotteryNumberCount = Convert.ToInt32(element.Value);
            }

        }
    }
}
