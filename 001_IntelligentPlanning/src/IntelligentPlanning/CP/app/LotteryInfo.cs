/*
 * Describes one lottery: its ID, which also names its history file, its display name, the number
 * range for each position, number groups, arrangement, term length and the width of each number as
 * text. Its main logic is GetNextDataTerm, which moves a term string forward or back by a count.
 * With a finite TermClycle it reads the term as a date or year prefix plus a sequence that wraps
 * every TermClycle draws; otherwise it adds the count as a plain number.
 */
using System;
using System.Collections.Generic;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 彩票信息
    /// </summary>
    public class LotteryInfo : NotifyPropertyChangedBase
    {
        /// <summary>
        /// 彩票ID
        /// </summary>
        public string ID { get; private set; }
        /// <summary>
        /// 彩票名字
        /// </summary>
        public string Name { get; private set; }
        /// <summary>
        /// 号码数据
        /// </summary>
        public List<LotteryNumberInfo> NumberInfos { get; private set; }
        /// <summary>
        /// 期数的最小长度
        /// </summary>
        public int MinTermStringCount { get; private set; }
        /// <summary>
        /// 期数的循环数(长度)
        /// int.MaxValue表示没有的循环或不知道循环数，不用做下一期判断时使用此属性
        /// </summary>
        public int TermClycle { get; private set; }

        /// <summary>
        /// 号码在字符表示模式下的长度
        /// </summary>
        public int NumberStringLen { get; private set; }
        /// <summary>
        /// 期数转换成数字显示的类型
        /// </summary>
        public int TermFormat { get; private set; }

        /// <summary>
        /// 扩展属性
        /// </summary>
        public List<object> ExtendProperties { get; private set; }

        /// <summary>
        /// 大小奇偶分类组信息
        /// </summary>
        public Dictionary<string, List<int>> NumberGroups { get; private set; }

        /// <summary>
        /// 排列组合方式
        /// </summary>
        public LotteryArrangement Arrangement { get; private set; }


        #region 构造


        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="numberInfos"></param>
        /// <param name="minTermStringCount">期数的最小长度</param>
        /// <param name="numberStringLen">号码串进指定长度输出</param>
        /// <param name="termClycle">彩期的循环</param>
        /// <param name="termFormat">期数的格式</param>
        /// <param name="extendProperties"></param>
        public LotteryInfo(string id, string name, List<LotteryNumberInfo> numberInfos, Dictionary<string, List<int>> numberGroups, LotteryArrangement arrangement,  int minTermStringCount, int numberStringLen, int termClycle = int.MaxValue, int termFormat = 0, params object[] extendProperties)
        {
            // Lists and dictionaries are stored as passed, so later changes by the caller show
            // through these properties.
            ID = id;
            Name = name;
            NumberInfos = numberInfos;
            NumberGroups = numberGroups;
            Arrangement = arrangement;

            MinTermStringCount = minTermStringCount;
            TermClycle = termClycle;
            NumberStringLen = numberStringLen;
            TermFormat = termFormat;

            // Covers the case where null is passed explicitly for the params array; leaving it out
            // gives an empty array.
            if (extendProperties == null) ExtendProperties = new List<object>();
            else ExtendProperties = new List<object>(extendProperties);
        }
        #endregion

        #region override

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// 返回当前期数+count期后数据
        /// </summary>
        /// <param name="currentTerm"></param>
        /// <param name="count">可正负数</param>
        public virtual string GetNextDataTerm(string currentTerm, int count)
        {
            //连续数期(又三位数)
            if (TermClycle != int.MaxValue)
            {
                // Format 0 reads the first six characters as yyMMdd and the rest as the draw
                // sequence; format 1 reads four year digits and then a sequence. Any other
                // TermFormat falls through to plain numeric addition.
                switch (TermFormat)
                {
                    //2009311001
                    case 0:
                        {
                            //后4位期数
                            int termLen = currentTerm.Length - 6;

                            //取后五位期数
                            int num = Convert.ToInt32(currentTerm.Substring(6)) + count;

                            //没有超出本天的循环数
                            if (num > 0 && num <= TermClycle)
                                return currentTerm.Substring(0, 6) + num.ToString().PadLeft(termLen, '0');

                            //保存日期
                            DateTime dt = Convert.ToDateTime("20" + currentTerm.Substring(0, 2) + "-" +
                                                                currentTerm.Substring(2, 2) + "-" +
                                                                currentTerm.Substring(4, 2)).AddDays(
                                                                Math.Floor((num - 1) / (double)TermClycle));

                            //保存期号
                            int index = ((num % TermClycle) + TermClycle) % TermClycle;

                            // E.g. with TermClycle 120, term 150101120 and count 1 give num 121.
                            // The date moves floor(120/120) = 1 day to 150102 and the index is 121
                            // mod 120 = 1, so the result is 150102001. Count -1 on 150102001 gives
                            // num 0, one day back and index 0, which becomes 120: 150101120. The
                            // year is always rebuilt with a 20 prefix.
                            if (index == 0) index = TermClycle;

                            //返回下一期的期数
                            return dt.Year.ToString().Substring(2, 2) + dt.Month.ToString("D2") + dt.Day.ToString("D2") + index.ToString().PadLeft(termLen, '0');
                        }
                    //2009092
                    case 1:
                        {
                            //前四位年，其后为期数
                            int termLen = currentTerm.Length - 4;

                            //取年后的期数
                            int num = Convert.ToInt32(currentTerm.Substring(4)) + count;

                            //没有超出本年的循环数
                            if (num > 0 && num <= TermClycle)
                                return currentTerm.Substring(0, 4) + num.ToString().PadLeft(termLen, '0');

                            //保存年
                            int year = Convert.ToInt32(currentTerm.Substring(0, 4)) + (int)Math.Floor((num - 1) / (double)TermClycle);

                            //保存期号
                            int index = ((num % TermClycle) + TermClycle) % TermClycle;

                            // E.g. with TermClycle 84, term 2009084 and count 1 give num 85, year
                            // 2009 + 1 and index 1, so the result is 2010001.
                            if (index == 0) index = TermClycle;

                            //返回下一期的期数
                            return year.ToString() + index.ToString().PadLeft(termLen, '0');
                        }
                }
            }

            //递增长期
            return (Convert.ToInt64(currentTerm) + count).ToString();
        }
        #endregion
    }
}
