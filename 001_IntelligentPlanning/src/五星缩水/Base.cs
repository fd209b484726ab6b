/*
 * Holds one draw record for a five-digit result. The one-argument constructor splits a
 * comma-separated string into five digit positions, a concatenated code and a digit array. Every
 * other property is a plain stored field that stays at its default (0, false or null) until
 * assigned. Nothing here derives the sums, spans, ratios, flags or pattern strings from the
 * digits; they are only holders. The digit fields, Opencode and Num号码 are filled together at
 * construction and are not kept in sync afterwards.
 */
using System;

namespace 五星缩水
{
    /// <summary>
    /// 基本类型
    /// </summary>
    public class Base
    {
        /// <summary>
        /// Leaves all ints at 0, all bools false, and all strings and arrays null, including
        /// Opencode and Num号码.
        /// </summary>
        public Base() { }
        /// <summary>
        /// Needs at least five comma-separated fields, each parseable by Int32.Parse. Fewer fields
        /// throw IndexOutOfRangeException, a non-numeric field throws FormatException, and a null
        /// argument throws on Split. Fields past the fifth are ignored.
        /// </summary>
        public Base(String opencode)
        {
            string[] number = opencode.Split(',');
            // Field 4 is the rightmost value and goes to unit, while field 0 goes to million. For
            // "1,2,3,4,5" that gives Million 1, Thousand 2, Hundred 3, Ten 4 and Unit 5.
            this.unit = Int32.Parse(number[4]);
            this.ten = Int32.Parse(number[3]);
            this.hundred = Int32.Parse(number[2]);
            this.thousand = Int32.Parse(number[1]);
            this.million = Int32.Parse(number[0]);
             // Joins the first five raw fields with no separator, so "1,2,3,4,5" becomes "12345".
             // Int32.Parse accepts surrounding spaces, but those spaces stay in this string
             // because the raw fields are joined.
             this.opencode =number[0] + number[1] + number[2] + number[3] + number[4];
            // Orders the digits from units upward, the reverse of the input, so "1,2,3,4,5" yields
            // {5,4,3,2,1}. The ints are copied into the array, so later changes through Unit or
            // the other position setters do not reach it.
            this.Num号码 = (new int[] { unit, ten, hundred, thousand, million });
        }

        //期号
        private String expect;
        /// <summary>
        /// Not set by the parsing constructor; it stays null until assigned.
        /// </summary>
        public String Expect
        {
            get { return expect; }
            set { expect = value; }
        }

        //开奖号码
        private String opencode;
        public String Opencode
        {
            get { return opencode; }
            set { opencode = value; }
        }
        //开奖时间
        private String opentime;
        /// <summary>
        /// Also left null by the parsing constructor.
        /// </summary>
        public String Opentime
        {
            get { return opentime; }
            set { opentime = value; }
        }

        //个位
        private int unit;
        /// <summary>
        /// Setting a position after construction changes only this field, not Opencode or Num号码.
        /// </summary>
        public int Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        //十位
        private int ten;
        public int Ten
        {
            get { return ten; }
            set { ten = value; }
        }
        //百位
        private int hundred;
        public int Hundred
        {
            get { return hundred; }
            set { hundred = value; }
        }
        //千位
        private int thousand;
        public int Thousand
        {
            get { return thousand; }
            set { thousand = value; }
        }
        //万位
        private int million;
        public int Million
        {
            get { return million; }
            set { million = value; }
        }

        //直选推算的玩法类型
        private String playOpenCode;
        public String PlayOpenCode
        {
            get { return playOpenCode; }
            set { playOpenCode = value; }
        }

        //号码
        private int[] num号码;
        /// <summary>
        /// Replacing this array does not update the five position fields or Opencode.
        /// </summary>
        public int[] Num号码
        {
            get { return num号码; }
            set { num号码 = value; }
        }

        //胆码
        private int[] num胆码;
        /// <summary>
        /// Null unless assigned; nothing in this class fills it.
        /// </summary>
        public int[] Num胆码
        {
            get { return num胆码; }
            set { num胆码 = value; }
        }

        //差
        private int[] num差;
        /// <summary>
        /// Null unless assigned; nothing in this class fills it.
        /// </summary>
        public int[] Num差
        {
            get { return num差; }
            set { num差 = value; }
        }

        //组选胆码
        private String num组选胆码;
        public String Num组选胆码
        {
            get { return num组选胆码; }
            set { num组选胆码 = value; }
        }

        //质合比
        private int num质合比;
        /// <summary>
        /// Stored as a single int with no computation here; it stays 0 until assigned.
        /// </summary>
        public int Num质合比
        {
            get { return num质合比; }
            set { num质合比 = value; }
        }
        //奇偶比
        private int num奇偶比;
        public int Num奇偶比
        {
            get { return num奇偶比; }
            set { num奇偶比 = value; }
        }
        //大小比
        private int num大小比;
        public int Num大小比
        {
            get { return num大小比; }
            set { num大小比 = value; }
        }
        //和值
        private int num和值;
        /// <summary>
        /// Not computed from the parsed digits; for "1,2,3,4,5" it still reads 0 until a caller
        /// sets it.
        /// </summary>
        public int Num和值
        {
            get { return num和值; }
            set { num和值 = value; }
        }
        //和值尾
        private int num和值尾;
        public int Num和值尾
        {
            get { return num和值尾; }
            set { num和值尾 = value; }
        }
        //跨度
        private int num跨度;
        public int Num跨度
        {
            get { return num跨度; }
            set { num跨度 = value; }
        }
        //AC值
        private int numAC;
        public int NumAC
        {
            get { return numAC; }
            set { numAC = value; }
        }
        //不连
        private bool num不连;
        /// <summary>
        /// This flag and the ones below default to false and are only stored, never derived from
        /// the digits in this class.
        /// </summary>
        public bool Num不连
        {
            get { return num不连; }
            set { num不连 = value; }
        }
        //2连
        private bool num2连;
        public bool Num2连
        {
            get { return num2连; }
            set { num2连 = value; }
        }
        //3连
        private bool num3连;
        public bool Num3连
        {
            get { return num3连; }
            set { num3连 = value; }
        }
        //4连
        private bool num4连;
        public bool Num4连
        {
            get { return num4连; }
            set { num4连 = value; }
        }
        //5连
        private bool num5连;
        public bool Num5连
        {
            get { return num5连; }
            set { num5连 = value; }
        }
        //上山号
        private bool num上山号;
        public bool Num上山号
        {
            get { return num上山号; }
            set { num上山号 = value; }
        }
        //下山号
        private bool num下山号;
        public bool Num下山号
        {
            get { return num下山号; }
            set { num下山号 = value; }
        }
        //号码形态
        private string num形态;

        /// <summary>
        /// This pattern string and the ones below default to null until assigned.
        /// </summary>
        public string Num形态
        {
            get { return num形态; }
            set { num形态 = value; }
        }
        //号码大小
        private string num大小;

        public string Num大小
        {
            get { return num大小; }
            set { num大小 = value; }
        }
        //号码奇偶
        private string num奇偶;

        public string Num奇偶
        {
            get { return num奇偶; }
            set { num奇偶 = value; }
        }
        //号码质合
        private string num质合;

        public string Num质合
        {
            get { return num质合; }
            set { num质合 = value; }
        }
        //号码012路
        private string num路数;

        public string Num路数
        {
            get { return num路数; }
            set { num路数 = value; }
        }
    }
}
