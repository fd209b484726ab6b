/*
 * Parses a comma-separated list of five numbers into place fields from Million down to Unit. It
 * joins the parts into Opencode and stores the lower four values in Num号码. All the other fields
 * are plain settable values that the constructor leaves at their defaults: null, false or 0.
 */
using System;

namespace 四星缩水
{
    public class Base
    {
        private string expect;
        private string opencode;
        private string opentime;
        private int million;
        private int thousand;
        private int hundred;
        private int ten;
        private int unit;
        private string playOpenCode;

        private int[] num号码;//存储对应位置的值
        private int[] num胆码;//只为缩水保存二星胆码
        private int[] num差;//差值
        private int num和值;//和值
        private int num和值尾;
        private int num跨度;
        private int numAC;//AC值，四码有几个不相同的数字 
        private string num组选胆码;//枚举了组三组六的不同的数字
        private string num大小;//代码拼接大，小组大小个数状态，如001:2
        private string num奇偶;//代码拼接大，小组奇偶个数状态，如001:2
        private string num质合;//代码拼接大，小组质合个数状态，如001:2
        private string num路数;//代码拼接大，小组路个数状态，如001:2


        /// <summary>
        /// These flags all start false; neither constructor sets them.
        /// </summary>
        private bool num散号;
        private bool num对子号;
        private bool num三同号;
        private bool num两个对子;
        private bool num上山号;//上山号有哪个上山号决定，如235.235与135都是上山号，最长上山5位
        private bool num下山号;

        private bool num凹号;
        private bool num凸号;
        private bool numN型;
        private bool num反N型;
        private bool num豹子;
        private bool num不连;
        private bool num2连;
        private bool num3连;
        private bool num4连;

        /// <summary>
        /// The parameterless constructor sets nothing, so Num号码 and Opencode stay null and every
        /// number stays 0.
        /// </summary>
        public Base()
        { }

        /// <summary>
        /// 时时彩开奖号码解析
        /// </summary>
        /// <param name="opencode">开奖号码</param>
        public Base(string opencode)
        {
            // The string is split on ',' only. Fewer than five parts throws
            // IndexOutOfRangeException, and parts after the fifth are ignored. Each part goes
            // through int.Parse, so a non-numeric part throws FormatException.
            string[] arrNumber = opencode.Split(',');
            // Example: "1,2,3,4,5" gives million 1, thousand 2, hundred 3, ten 4 and unit 5.
            unit = int.Parse(arrNumber[4]);
            ten = int.Parse(arrNumber[3]);
            hundred = int.Parse(arrNumber[2]);
            thousand = int.Parse(arrNumber[1]);
            million = int.Parse(arrNumber[0]);
            // Opencode is the raw parts joined with no separator, for example "12345". A part with
            // several digits or surrounding spaces is copied exactly as written, even though
            // int.Parse accepted it.
            this.opencode = arrNumber[0] + arrNumber[1] + arrNumber[2] + arrNumber[3] + arrNumber[4];
            // Num号码 holds four values, units first: {5,4,3,2} for the example. Million is left
            // out, whereas 综合 stores all five digits.
            Num号码 = new int[] { unit, ten, hundred, thousand };

        }

        public string Expect
        {
            get { return expect; }
            set { expect = value; }
        }

        public string Opencode
        {
            get { return opencode; }
            set { opencode = value; }
        }

        public string Opentime
        {
            get { return opentime; }
            set { opentime = value; }
        }

        /// <summary>
        /// The place setters change only their own field; Num号码 and Opencode are not recomputed.
        /// </summary>
        public int Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        public int Ten
        {
            get { return ten; }
            set { ten = value; }
        }

        public int Hundred
        {
            get { return hundred; }
            set { hundred = value; }
        }

        public int Thousand
        {
            get { return thousand; }
            set { thousand = value; }
        }

        public int Million
        {
            get { return million; }
            set { million = value; }
        }


        public string Num组选胆码
        {
            get { return num组选胆码; }
            set { num组选胆码 = value; }
        }

        public int NumAC
        {
            get { return numAC; }
            set { numAC = value; }
        }

        /// <summary>
        /// Num差 and Num胆码 start null, so check them before indexing.
        /// </summary>
        public int[] Num差
        {
            get { return num差; }
            set { num差 = value; }
        }

        public int[] Num胆码
        {
            get { return num胆码; }
            set { num胆码 = value; }
        }

        /// <summary>
        /// After the string constructor, index 0 is unit and index 3 is thousand. The property just
        /// swaps in whatever array is assigned.
        /// </summary>
        public int[] Num号码
        {
            get { return num号码; }
            set { num号码 = value; }
        }

        public bool Num凹号
        {
            get { return num凹号; }
            set { num凹号 = value; }
        }

        public bool Num凸号
        {
            get { return num凸号; }
            set { num凸号 = value; }
        }

        public bool NumN型
        {
            get { return numN型; }
            set { numN型 = value; }
        }

        public bool Num反N型
        {
            get { return num反N型; }
            set { num反N型 = value; }
        }


        public bool Num豹子
        {
            get { return num豹子; }
            set { num豹子 = value; }
        }

        public bool Num不连
        {
            get { return num不连; }
            set { num不连 = value; }
        }

        public bool Num2连
        {
            get { return num2连; }
            set { num2连 = value; }
        }

        public bool Num3连
        {
            get { return num3连; }
            set { num3连 = value; }
        }

        public bool Num4连
        {
            get { return num4连; }
            set { num4连 = value; }
        }

        public bool Num散号
        {
            get { return num散号; }
            set { num散号 = value; }
        }

        public bool Num对子号
        {
            get { return num对子号; }
            set { num对子号 = value; }
        }

        public bool Num三同号
        {
            get { return num三同号; }
            set { num三同号 = value; }
        }

        public bool Num两个对子
        {
            get { return num两个对子; }
            set { num两个对子 = value; }
        }

        /// <summary>
        /// The string status values 大小, 奇偶, 质合 and 路数 start null after either constructor.
        /// </summary>
        public string Num大小
        {
            get { return num大小; }
            set { num大小 = value; }
        }

        public string Num奇偶
        {
            get { return num奇偶; }
            set { num奇偶 = value; }
        }

        public string Num质合
        {
            get { return num质合; }
            set { num质合 = value; }
        }

        public bool Num上山号
        {
            get { return num上山号; }
            set { num上山号 = value; }
        }

        public bool Num下山号
        {
            get { return num下山号; }
            set { num下山号 = value; }
        }

        public string PlayOpenCode
        {
            get { return playOpenCode; }
            set { playOpenCode = value; }
        }

        /// <summary>
        /// 和值, 和值尾, 跨度 and NumAC start at 0. This class never derives them from the digits; they
        /// change only when assigned.
        /// </summary>
        public int Num和值
        {
            get { return num和值; }
            set { num和值 = value; }
        }

        public int Num和值尾
        {
            get { return num和值尾; }
            set { num和值尾 = value; }
        }

        public int Num跨度
        {
            get { return num跨度; }
            set { num跨度 = value; }
        }

        public string Num路数
        {
            get { return num路数; }
            set { num路数 = value; }
        }
    }
}
