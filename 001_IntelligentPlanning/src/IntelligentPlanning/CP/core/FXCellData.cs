using System;
using System.Windows;
using System.Xml.Serialization;

namespace IntelligentPlanning.CP.core
{    
    /// <summary>
    /// A cell data in FX Chart.
    /// </summary>
    public class FXCellData
    {
        /// <summary>
        /// 格子的背景色。
        /// </summary>
        public string BackColor { get; set; }

        /// <summary>
        /// 格子的前景色。
        /// </summary>
        public string ForeColor { get; set; }

        /// <summary>
        /// 实际值，如开奖5-5，那么该值为55。
        /// </summary>
        public int ActualValue { get; set; }

        /// <summary>
        /// 显示到格子中的值，对于有的彩种而言与ActulValue一样。比如5-6-6-4，实际和显示一样；对于北京赛车这类的，显示在格子的是1155，实际是2，3，4，5
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 数值类型。可以是0,1,2等等。
        /// </summary>
        public int ValueType { get; set; }

        /// <summary>
        /// 用于返回Value。
        /// </summary>
        public override string ToString()
        {
            // Returns the display form, not ActualValue, so text bindings show e.g. 1155 where the
            // actual values are 2, 3, 4, 5. A null Value gives null.
            return Value;
        }
    }
}
