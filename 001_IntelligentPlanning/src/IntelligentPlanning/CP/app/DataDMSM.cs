/*
 * Holds a predicted number set (DMSMObject) and the outcome of one plan period (DMSMResult), and
 * renders both as display strings. Result uses -1 for waiting, 0 for a miss, int.MaxValue for a
 * full hit and any other positive value as a hit count; the string methods branch on these codes.
 * They read the current lottery info, data source and group-message format settings from
 * CoreApp.Current, and they shorten or zero-pad term numbers to the lottery's minimum term length.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 彩种 胆码、杀码对象 （比如：在(位置1, 2, 3)）
    /// </summary>
    public class DMSMObject
    {
        /// <summary>
        /// 获取或设置 该 已确定存储在这里 字符串形式 的实际值。（胆：分隔/杀：连续）
        /// </summary>
        public string PresentString { get; set; }
        /// <summary>
        /// 获取或设置 该 已确定存储在这里 字符串形式 的实际值，可以用来区分胆的分隔与空格。
        /// </summary>
        public string QunFaString { get; set; }
        /// <summary>
        /// 获取或设置 该 尚未确定 可能取值
        /// </summary>
        public object ActualValue { get; set; }
        /// <summary>
        /// 获取 存储为列表的实际值（字符串）
        /// </summary>
        public List<string> ValueList { get; set; }

        public override string ToString()
        {
            return PresentString;
        }
    }

    /// <summary>
    /// 彩种 胆杀码计算结果 对象（比如 第1期 到 第3期，第2期的胆杀结果，0错误，-1 等待开奖，int.MaxValue 全中，命中个数）
    /// </summary>
    public class DMSMResult
    {
        /// <summary>
        /// 获取或设置 起始期号
        /// </summary>
        public long StartTerm { get; set; }
        /// <summary>
        /// 获取或设置 结束期号
        /// </summary>
        public long EndTerm { get; set; }
        /// <summary>
        /// 获取或设置 已统计到的实际结束期号
        /// </summary>
        public long? ActualEndTerm { get; set; }
        /// <summary>
        /// 方案结束期号在期号列表中所对应的索引，（null: 未开始（或未知））
        /// </summary>
        public int? ActualEndTermIndex { get; set; }
        /// <summary>
        /// 方案结束时开奖结果
        /// </summary>
        public string ActualEndData { get; set; }
        /// <summary>
        /// 获取或设置 计划的结算输赢情况
        /// </summary>
        public int Result { get; set; }
        /// <summary>
        /// 获取或设置 计划预测的信息
        /// </summary>
        public DMSMObject Data { get; set; }

        /// <summary>
        /// Read from the current lottery on every access, so a change of lottery changes the width
        /// immediately.
        /// </summary>
        public static int TermLength
        {
            get { return CoreApp.Current.CurrentLotteryInfo.MinTermStringCount; }
        }

        public DMSMResult()
        {
            // A new result starts in the waiting state until a settled value is assigned.
            this.Result = -1;
        }

        /// <summary>
        /// A single-term plan shows one term, otherwise a start–end range; terms 1045 and 1047 with
        /// length 3 give "045 - 047期".
        /// </summary>
        public string GetPlanRegionString()
        {
            if (this.StartTerm != this.EndTerm)
            {
                return GetLastString(this.StartTerm, TermLength) + " - " + GetLastString(this.EndTerm, TermLength) + "期";
            }
            else
            {
                return  GetLastString(this.EndTerm, TermLength) + "期";
            }
        }

        public string GetPlanEndString()
        {
            // A settled result needs ActualEndTermIndex and ActualEndTerm to have values; the
            // index is shown 1-based.
            if (this.Result != -1)
                return "第" + (this.ActualEndTermIndex.Value + 1).ToString() + "期 - "
                    + GetLastString(this.ActualEndTerm.Value, TermLength) + "期 - "
                    + ActualEndData;

            var data = CoreApp.Current.CurrentClient.DataManager.DataSource;

            if (data == null || data.Count == 0)
                return "进行中...";
            // While waiting, shows the data manager's sub-cycle index for StartTerm and the term
            // after the latest loaded draw.
            return "第" + CoreApp.Current.CurrentClient.DataManager.GetLastSubClycleIndex(this.StartTerm) + "期 - " + GetLastString(System.Convert.ToInt64(CoreApp.Current.CurrentLotteryInfo.GetNextDataTerm(data[data.Count - 1].Term.ToString(), 1)), TermLength) + "期进行中...";
        }
        public string GetPlanEndString_S()
        {
            if (this.Result == -1)
            {
                var data = CoreApp.Current.CurrentClient.DataManager.DataSource;
                if (data == null || data.Count == 0)
                    return "";
                // A single-term plan shows nothing while it is waiting.
                if (this.StartTerm == this.EndTerm)
                    return "";

                if (!CoreApp.Current.CurrentClient.PlanQunFaFormatManager.ShowRightIndex)
                    return GetLastString(System.Convert.ToInt64(CoreApp.Current.CurrentLotteryInfo.GetNextDataTerm(data[data.Count - 1].Term.ToString(), 1)), TermLength) + "期 ";
                else
                    return GetLastString(System.Convert.ToInt64(CoreApp.Current.CurrentLotteryInfo.GetNextDataTerm(data[data.Count - 1].Term.ToString(), 1)), TermLength) + "（" + CoreApp.Current.CurrentClient.DataManager.GetLastSubClycleIndex(this.StartTerm) + "）期 ";
            }
            else
            {
                var showContent = " ";
                if (CoreApp.Current.CurrentClient.PlanQunFaFormatManager.ShowClycleData)
                {
                    // Uses the draw whose Term equals ActualEndTerm; if none is loaded
                    // the stored end data (or an empty string) is shown instead.
                    var endDraw = CoreApp.Current.CurrentClient.DataManager.DataSource.FirstOrDefault(x => x.Term == this.ActualEndTerm);
                    showContent = (endDraw != null ? endDraw.DataString : null) ?? this.ActualEndData ?? "";
                    // Numbers wider than one character are trimmed and wrapped in 【】;
                    // single-character ones lose all their spaces and get one space on each side,
                    // so "1 2 3" becomes " 123 ".
                    if (CoreApp.Current.CurrentLotteryInfo.NumberStringLen > 1)
                        showContent = "【" + showContent.Trim() + "】";
                    else
                        showContent = " " + showContent.Replace(" ", "") + " ";
                }
                // A single-term plan omits the term and shows only the draw, prefixed by 开 when
                // draw data is shown; otherwise showContent is a single space.
                if (this.StartTerm == this.EndTerm)
                {
                    if (!CoreApp.Current.CurrentClient.PlanQunFaFormatManager.ShowClycleData)
                        return showContent;
                    return "开" + showContent;
                }
                if (!CoreApp.Current.CurrentClient.PlanQunFaFormatManager.ShowRightIndex)
                    return GetLastString(this.ActualEndTerm.Value, TermLength) + "期" + showContent;
                else
                    return GetLastString(this.ActualEndTerm.Value, TermLength) + "（" + (this.ActualEndTermIndex.Value + 1).ToString() + "）期" + showContent;
            }
        }

        public string GetPlanResultString(bool isOrigin = false)
        {
            // isOrigin picks fixed Chinese labels instead of the configured nicknames. A positive
            // count other than int.MaxValue appends the number of hits, so 3 gives "中 3 个".
            if (!isOrigin)
            {
                if (this.Result == -1)
                    return CoreApp.Current.CurrentClient.PlanQunFaFormatManager.WaitNick;
                if (this.Result == 0)
                    return CoreApp.Current.CurrentClient.PlanQunFaFormatManager.ErrorNick;
                if (this.Result == int.MaxValue)
                    return CoreApp.Current.CurrentClient.PlanQunFaFormatManager.RightNick;
                return CoreApp.Current.CurrentClient.PlanQunFaFormatManager.RightNick + " " + this.Result.ToString() + " 个";
            }
            else
            {
                if (this.Result == -1)
                    return "等开";
                if (this.Result == 0)
                    return "挂";
                if (this.Result == int.MaxValue)
                    return "中";
                return "中 " + this.Result.ToString() + " 个";
            }
        }

        public string GetDMSMForecastString()
        {
            return this.Data.PresentString;
        }

        public string GetQunFaForecastString()
        {
            return this.Data.QunFaString;
        }

        public override string ToString()
        {
            return this.GetPlanRegionString() + "    " + this.GetPlanEndString() + "    " + this.GetPlanResultString(false) + "    " + this.GetDMSMForecastString();
        }

        /// <summary>
        /// Fits a term to Len digits: shorter terms are left-padded with zeros and longer ones keep
        /// their last Len digits, so 7 with Len 3 gives "007" and 123456 gives "456"; a Len of
        /// int.MaxValue returns the term unchanged.
        /// </summary>
        private string GetLastString(long source, int Len)
        {
            var k = source.ToString();
            if (Len == Int32.MaxValue)
                return k;

            if (k.Length < Len)
                return k.PadLeft(Len, '0');
            if (k.Length == Len)
                return k;
            return k.Substring(k.Length - Len, Len);
        }
    }
}
