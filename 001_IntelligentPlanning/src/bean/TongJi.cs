/*
 * Holds the counters of one statistics pass, held as current and maximum 遗漏, current and maximum
 * 连出, verified periods, error and correct counts, a percentage and a simulation flag. Every
 * counter starts at 0 and the flag starts false. The class is a plain container, so callers set
 * each value directly.
 */
using System.Drawing.Drawing2D;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml.XPath;

namespace bean
{
    public class 统计
    {
        private int num当前遗漏 = 0;

        /// <summary>
        /// 验证遗漏
        /// </summary>
        public int Num验证期数
        {
            // Backed by num验证期数, which is declared further down in the class.
            get { return num验证期数; }
            set { num验证期数 = value; }
        }

        /// <summary>
        /// 当前遗漏
        /// </summary>
        public int Num当前遗漏
        {
            get { return num当前遗漏; }
            set { num当前遗漏 = value; }
        }
        /// <summary>
        /// The current and maximum values are separate fields, and setting Num当前遗漏 never raises
        /// Num最大遗漏. The same applies to Num当前连出 and Num最大连出, so callers must compare the two and
        /// update the maximum themselves.
        /// </summary>
        private int num最大遗漏 = 0;
        /// <summary>
        /// 最大遗漏
        /// </summary>
        public int Num最大遗漏
        {
            get { return num最大遗漏; }
            set { num最大遗漏 = value; }
        }
        private int num当前连出 = 0;
        /// <summary>
        /// 当前连出
        /// </summary>
        public int Num当前连出
        {
            get { return num当前连出; }
            set { num当前连出 = value; }
        }
        private int num最大连出 = 0;
        /// <summary>
        /// 最大连出
        /// </summary>
        public int Num最大连出
        {
            get { return num最大连出; }
            set { num最大连出 = value; }
        }
        private int num验证期数 = 0;
        private int num错误 = 0;
        /// <summary>
        /// 错误
        /// </summary>
        public int Num错误
        {
            get { return num错误; }
            set { num错误 = value; }
        }
        private int num正确 = 0;
        /// <summary>
        /// 正确
        /// </summary>
        public int Num正确
        {
            get { return num正确; }
            set { num正确 = value; }
        }
        /// <summary>
        /// Num百分数 is stored, not derived from Num正确 and Num错误, so it keeps whatever value was last
        /// assigned, or 0 if none was.
        /// </summary>
        private double num百分数 = 0;
        /// <summary>
        /// 百分数
        /// </summary>
        public double Num百分数
        {
            get { return num百分数; }
            set { num百分数 = value; }
        }
        /// <summary>
        /// A bool flag despite its num prefix; it defaults to false.
        /// </summary>
        private bool num模拟 = false;
        /// <summary>
        /// 是否模拟
        /// </summary>
        public bool Num模拟
        {
            get { return num模拟; }
            set { num模拟 = value; }
        }
    }
}
