/*
 * Describes an alarm group: one or more data norms checked together, with switches and thresholds
 * for miss (遗漏) and run (连出) alarms. A group is either built in code and given thresholds by
 * InitYilouAndSeries, or restored by LoadXml from an element written by ToXml. The XML stores each
 * norm only by name, and LoadXml resolves it against a supplied norm list. Clone gives a copy with
 * its own Norms list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 警报规范组，可以生成某个新警报对象
    /// </summary>
    public class AlarmNormGroup
    {
        /// <summary>
        /// 组名称
        /// </summary>
        public string GroupName { get; set; }
        /// <summary>
        /// 连接的规范列表
        /// </summary>
        public List<LotteryDataNorm> Norms { get; private set; }
        /// <summary>
        /// 检查遗漏
        /// </summary>
        public bool CheckYilou { get; set; }
        /// <summary>
        /// 检查连出
        /// </summary>
        public bool CheckSeries { get; set; }
        /// <summary>
        /// 遗漏报警值
        /// </summary>
        public int Yilou { get; set; }
        /// <summary>
        /// 连出报警值
        /// </summary>
        public int Series { get; set; }

        /// <summary>
        /// Both checks start enabled, while Yilou and Series stay 0 until InitYilouAndSeries or
        /// LoadXml sets them.
        /// </summary>
        public AlarmNormGroup()
        {
            this.Norms = new List<LotteryDataNorm>();
            CheckYilou = true;
            CheckSeries = true;
        }
        public AlarmNormGroup(LotteryDataNorm norm)
        {
            this.GroupName = norm.Name + "警报";
            this.Norms = new List<LotteryDataNorm>();
            Norms.Add(norm);
            CheckYilou = true;
            CheckSeries = true;
        }

        /// <summary>
        /// 转换为Xml格式的配置 
        /// </summary>
        /// <returns></returns>
        public XElement ToXml()
        {
            // XAttribute writes bools and ints in a form that Convert.ToBoolean and
            // Convert.ToInt32 in LoadXml read back.
            XElement config = new XElement("AlarmNormGroup",
                new XAttribute ("GroupName",this.GroupName ),
                new XAttribute("CheckYilou", this.CheckYilou),
                new XAttribute("CheckSeries", this.CheckSeries),
                new XAttribute("Yilou", this.Yilou),
                new XAttribute("Series", this.Series));
            foreach (var norm in Norms)
            {
                // Only the norm's Name is stored; LoadXml finds the norm again by matching this
                // text.
                config.Add(new XElement("Norm", norm.Name));    
            }
            return config;
        }
        /// <summary>
        /// 从XML配置中加载
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool LoadXml(XElement config, List<LotteryDataNorm> normList)
        {
            // Norms is cleared first, so a load that returns false leaves only the norms matched
            // before the unknown name. A missing attribute or a non-numeric value throws instead
            // of returning false.
            this.Norms.Clear();
            this.GroupName = config.Attribute("GroupName").Value;
            this.CheckYilou = Convert.ToBoolean (config.Attribute("CheckYilou").Value);
            this.CheckSeries = Convert.ToBoolean(config.Attribute("CheckSeries").Value);
            this.Yilou = Convert.ToInt32(config.Attribute("Yilou").Value);
            this.Series = Convert.ToInt32(config.Attribute("Series").Value);
            foreach (var norms in config.Elements("Norm"))
            {
                // The first norm with an equal Name is taken. An unknown name makes the whole
                // group fail, and UpdateGroupNorms then drops it.
                var temp = normList.FirstOrDefault(x => x.Name == norms.Value);
                if (temp == null)
                    return false;
                this.Norms.Add(temp);
            }
            return true;
        }
        /// <summary>
        /// 根据规范的长度确定连出和遗漏报警的值
        /// </summary>
        public void InitYilouAndSeries()
        {
            // Start at the opposite extremes so the first norm's bounds replace them; the span n
            // is taken over all norms of the group.
            int minValue = int.MaxValue ;
            int maxValue = int.MinValue;
            foreach (var norm in Norms)
            {
                minValue = Math.Min(minValue, (int)norm.MinValue);
                maxValue = Math.Max(maxValue, (int)norm.MaxValue);
            }
            int n = maxValue - minValue;
            // Math.Ceiling is applied to the log before the multiplication. With a 0–9 range, n is
            // 9 and log9(20) ≈ 1.36 rounds up to 2, so one norm gives Series 2 and three norms
            // give 6.
            this.Series = (int)Math.Ceiling(Math.Log(20, n)) * Norms.Count ;
            // Floor of 2. For example, n = 20 gives log20(20) = 1, so one norm would otherwise get
            // Series 1.
            if (this.Series < 2)
            {
                this.Series = 2;
            }
            // Integer division happens before the doubling, and Norms.Count is a divisor, so at
            // least one norm is needed. For a 0–9 span, three norms give 9 / 3 * 2 = 6 and one
            // norm gives 18.
            this.Yilou = n / this.Norms.Count * 2 ;
        }
        /// <summary>
        /// 克隆对象
        /// </summary>
        /// <returns></returns>
        public AlarmNormGroup Clone()
        {
            return new AlarmNormGroup()
            {
                GroupName = this.GroupName,
                Norms = new List<LotteryDataNorm>(this.Norms),
                CheckYilou = this.CheckYilou,
                CheckSeries = this.CheckSeries,
                Yilou = this.Yilou,
                Series = this.Series
            };
        }
        /// <summary>
        /// 使用组名称表示此组
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.GroupName;
        }
    }
}
