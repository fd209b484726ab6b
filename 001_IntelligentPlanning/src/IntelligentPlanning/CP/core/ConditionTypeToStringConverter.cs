using System;
using System.Windows.Data;

namespace IntelligentPlanning.CP.core
{
    /// <summary>
    /// 操作类型转为字符串类。
    /// </summary>
    public class ConditionTypeToStringConverter : IValueConverter
    {
        /// <summary>
        /// Convert
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Every value other than Include, Exclude included, shows as 杀码. A null value throws
            // when it is unboxed.
            if ((ConditionType)value == ConditionType.Include)
                return "定码";
            else
                return "杀码";
        }

        /// <summary>
        /// ConvertBack
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This is the inverse of Convert. Only the exact text 定码 gives Include. Any other
            // string, and null, gives Exclude.
            if ((string)value == "定码")
                return ConditionType.Include;
            else
                return ConditionType.Exclude;
        }
    }
}
