/*
 * Represents one drawn term: its number, its date and one DataVector per drawn number. Terms form
 * a doubly linked chain. Setting PrevData or NextData also sets the opposite link on the
 * neighbour, links each DataVector to the vector at the same index in the neighbour, and unlinks a
 * former neighbour that still pointed back. The constructor creates the vectors before linking to
 * the previous term, since linking walks Data. DataString renders the numbers with the current
 * client's separators and the current lottery's number groups.
 */
using IntelligentPlanning.DataEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IntelligentPlanning.CP.app
{
    public class LotteryData
    {
        
        public long Term { get; set; }
        public DateTime TermDate { get; set; }

        /// <summary>
        /// 有效数据，去除ignorIndex索引位置的数据
        /// </summary>
        public DataVector[] Data { get; private set; }

        private LotteryData _prevData;
        /// <summary>
        /// 前一期数据
        /// </summary>
        public LotteryData PrevData
        {
            get { return _prevData; }
            set
            {
                if (_prevData == value)
                    return;
                // Example: b.PrevData = a links b's vectors back, then sets a.NextData = b. That
                // setter links a's vectors forward and calls b.PrevData = a, which returns at once
                // on the equality check, ending the recursion.
                var oldValue = _prevData;
                _prevData = value;
                if (_prevData != null)
                {
                    // Both terms must hold the same number of vectors, since each side indexes the
                    // other's Data with its own length.
                    for (int i = 0; i < Data.Length; i++)
                        Data[i].PrevDataVector = _prevData.Data[i];
                    _prevData.NextData = this;
                }
                else
                    for (int i = 0; i < Data.Length; i++)
                        Data[i].PrevDataVector = null;

                // The old neighbour is detached only if it still points back here, so one already
                // relinked to another term is left alone.
                if (oldValue != null && oldValue.NextData == this)
                {
                    oldValue.NextData =  null;
                }
            }
        }

        private LotteryData _nextData;
        /// <summary>
        /// 后一期数据
        /// </summary>
        public LotteryData NextData
        {
            get { return _nextData; }
            set
            {
                if (_nextData == value)
                    return;
                var oldValue = _nextData;
                _nextData = value;
                if (_nextData != null)
                {
                    for (int i = 0; i < Data.Length; i++)
                        Data[i].NextDataVector = _nextData.Data[i];
                    _nextData.PrevData = this;
                }
                else
                    for (int i = 0; i < Data.Length; i++)
                        Data[i].NextDataVector = null;

                if (oldValue != null && oldValue.PrevData == this)
                {
                    oldValue.PrevData = null;
                }
            }
        }

        #region 效率工具属性

        public string DataString
        {
            get
            {
                if (Data == null) return "";
                string zHSplit = CoreApp.Current.CurrentClient.ZHSplit;
                // Empty separators are replaced by a single space, so numbers are never run
                // together.
                if (zHSplit == "") zHSplit = " ";
                string split = CoreApp.Current.CurrentClient.ZFHSplit;
                if (split == "") split = " ";
                string fHSplit = CoreApp.Current.CurrentClient.FHSplit;
                if (fHSplit == "") fHSplit = " ";
                var sb = new StringBuilder();
                // With one group, every number is zero-padded to NumberStringLen (7 becomes 07 at
                // length 2) and joined by ZHSplit. Any group count other than 1 or 2 gives an
                // empty string.
                if (CoreApp.Current.CurrentLotteryInfo.NumberGroups.Count == 1)
                {

                    foreach (var d in Data)
                    {
                        sb.Append(d.ToString().PadLeft(CoreApp.Current.CurrentLotteryInfo.NumberStringLen, '0'));
                        sb.Append(zHSplit);
                    }
                    if (zHSplit != "")
                        sb.Remove(sb.Length - zHSplit.Length, zHSplit.Length);
                }
                else if (CoreApp.Current.CurrentLotteryInfo.NumberGroups.Count == 2)
                {
                    var groups = CoreApp.Current.CurrentLotteryInfo.NumberGroups.Values.ToList();
                    // With two groups, whose entries are indexes into Data, the first group is
                    // joined by ZHSplit, then comes ZFHSplit, then the second group. A second
                    // group of at most one index prints only its first index; a larger one is
                    // joined by FHSplit.
                    if (CoreApp.Current.CurrentLotteryInfo.NumberGroups[CoreApp.Current.CurrentLotteryInfo.NumberGroups.Keys.ToList()[1]].Count <= 1)
                    {
                        foreach (var g in groups[0])
                        {
                            sb.Append(((int)Data[g].Value).ToString("D" + CoreApp.Current.CurrentLotteryInfo.NumberStringLen.ToString()));
                            sb.Append(zHSplit);
                        }

                        if (zHSplit != "")
                            sb.Remove(sb.Length - zHSplit.Length, zHSplit.Length);
                        sb.Append(split);
                        sb.Append(((int)Data[groups[1][0]].Value).ToString("D" + CoreApp.Current.CurrentLotteryInfo.NumberStringLen.ToString()));
                    }
                    else
                    {
                        foreach (var g in groups[0])
                        {
                            sb.Append(((int)Data[g].Value).ToString("D" + CoreApp.Current.CurrentLotteryInfo.NumberStringLen.ToString()));
                            sb.Append(zHSplit);
                        }

                        if (zHSplit != "")
                            sb.Remove(sb.Length - zHSplit.Length, zHSplit.Length);
                        sb.Append(split);
                        foreach (var g in groups[1])
                        {
                            sb.Append(((int)Data[g].Value).ToString("D" + CoreApp.Current.CurrentLotteryInfo.NumberStringLen.ToString()));
                            sb.Append(fHSplit);
                        }

                        if (fHSplit != "")
                            sb.Remove(sb.Length - fHSplit.Length, fHSplit.Length);
                    }
                }
                return sb.ToString();
                
            }
        }

        #endregion

        public LotteryData(int dataNum, LotteryData prevData)
        {
            Data = new DataVector[dataNum];
            for (int i = 0; i < dataNum; i++)
                Data[i] = new DataVector();
            PrevData = prevData;
        }

        public override string ToString()
        {
            return Term + " | " + DataString;
        }
    }
}
