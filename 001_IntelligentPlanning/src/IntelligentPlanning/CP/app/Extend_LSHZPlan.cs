/*
 * Produces a single-norm pick list from the distinct values the norm took in the most recent
 * draws, then tops it up with the lowest unused values in the norm's range. The sorted list is
 * then formatted for display. When DataDuring is set, both the history walk and the top-up accept
 * only values it contains.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning.CP.app
{
    public class Extend_LSHZPlan : Extend_BasicPlan
    {

        public override string DefaultGroup
        {
            get { return "历史回追系列"; }
        }

        public Extend_LSHZPlan(LotteryDataNorm norm) : base(norm) { }

        /// <summary>
        /// A null parameter falls back to CurParameterCopy. Walking PrevData from the given draw,
        /// each new distinct value is added until DMSMCount is reached; draws 5, 3, 5, 8 with a
        /// count of 3 yield 5, 3, 8.
        /// </summary>
        public override DMSMObject GetDMSM(LotteryData data, PlanParameter planParameter)
        {
            if (planParameter == null)
                planParameter = this.CurParameterCopy;

            var tempData = data;
            var result = new List<int>(planParameter.DMSMCount);
            if (DataDuring == null)
            {
                while (tempData != null && result.Count < planParameter.DMSMCount)
                {
                    int item = GetNormValue(tempData);
                    if (!result.Contains(item))
                    {
                        result.Add(item);
                    }
                    tempData = tempData.PrevData;
                }

                //不够数量补上
                if (result.Count < planParameter.DMSMCount)
                {
                    // The top-up scans upward from MinValue, so for range 0–9 with 5 and 3 taken
                    // and a count of 4, it adds 0 and 1.
                    for (int i = (int)this.Norm.MinValue; i <= (int)this.Norm.MaxValue; i++)
                    {
                        if (result.Count >= planParameter.DMSMCount)
                            break;
                        if (!result.Contains(i))
                        {
                            result.Add(i);
                        }
                    }
                }
            }
            else
            {
                while (tempData != null && result.Count < planParameter.DMSMCount)
                {
                    int item = GetNormValue(tempData);
                    if (!result.Contains(item) && DataDuring.Contains(item))
                    {
                        result.Add(item);
                    }
                    tempData = tempData.PrevData;
                }

                //不够数量补上
                if (result.Count < planParameter.DMSMCount)
                {
                    int i = (int)this.Norm.MinValue;
                    while (i <= (int)this.Norm.MaxValue && result.Count < planParameter.DMSMCount)
                    {
                        if (!result.Contains(i) && DataDuring.Contains(i))
                        {
                            result.Add(i);
                        }
                        i++;
                    }
                }
            }

            var dmsm = new DMSMObject();
            // Sorted ascending before formatting, so the history order is not kept.
            result = result.OrderBy(x => x).ToList();

            // Text width comes from MaxValue's own ToString, so 11 gives width 2, and unmapped
            // values print as 01, 02 and so on.
            int r_numLen = Norm.MaxValue.ToString().Length;
            if (Norm.Map != null)
            {
                var map = Norm.Map;
                var t_result = new List<string>(result.Count);
                string t_value;
                foreach (var item in result)
                {
                    t_value = item.ToString();
                    if (map.TryGetValue(item, out t_value))
                        t_result.Add(t_value);
                    else
                        t_result.Add(item.ToString().PadLeft(r_numLen, '0'));
                }
                dmsm.PresentString = t_result.ToSplitString(" ");
                // QunFaString uses no separator when the width is one character, and a space
                // otherwise.
                dmsm.QunFaString = t_result.ToSplitString(r_numLen > 1 ? " " : "");
                dmsm.ValueList = t_result;
            }
            else
            {
                dmsm.PresentString = result.ToSplitNumberString(r_numLen, " ");
                dmsm.QunFaString = result.ToSplitNumberString(r_numLen, r_numLen > 1 ? " " : "");
                dmsm.ValueList = result.Select(x => x.ToString().PadLeft(r_numLen, '0')).ToList();
            }
            dmsm.ActualValue = result;

            return dmsm;
        }

    }
}
