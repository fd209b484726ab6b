/*
 * Holds a named user report: display flags, a sort index and a list of ReportNorm entries. The
 * flags go to and from a Config element through GetConfig and ApplyConfig. ToXml writes only the
 * name and, for each norm, its ShowType and norm name. Clone makes a copy in which each ReportNorm
 * is cloned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 自定义彩票数据报表
    /// </summary>
    public class LotteryReport
    {
        /// <summary>
        /// 报表名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 排序索引
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 是否显示源数据
        /// </summary>
        public bool ShowSourceData { get; set; }
        /// <summary>
        /// 是否显示源数据分布
        /// </summary>
        public bool ShowSourceDataFenBu { get; set; }

        /// <summary>
        /// 是否显示所有数据
        /// </summary>
        public bool ShowAllData { get; set; }

        /// <summary>
        /// 统计的所有参与累加的元素
        /// </summary>
        public List<ReportNorm> Norms { get; set; }

        public LotteryReport()
        {
            ShowSourceData = true;
            // ShowSourceData starts on and the other flags start off; Index starts at int.MaxValue
            // until it is set.
            Index = int.MaxValue;
        }

        /// <summary>
        /// 配置
        /// </summary>
        /// <param name="config"></param>
        public void ApplyConfig(XElement config)
        {
            // An absent attribute leaves the current value unchanged. Convert.ToBoolean accepts
            // True or False in any letter case and throws on other text.
            XAttribute xa;

            //是否显示数据
            if ((xa = config.Attribute("ShowSourceData")) != null)
                ShowSourceData = Convert.ToBoolean(xa.Value);
            if ((xa = config.Attribute("ShowSourceDataFenBu")) != null)
                ShowSourceDataFenBu = Convert.ToBoolean(xa.Value);
            if ((xa = config.Attribute("ShowAllData")) != null)
                ShowAllData = Convert.ToBoolean(xa.Value);
        }

        /// <summary>
        /// 获取配置
        /// </summary>
        /// <returns></returns>
        public XElement GetConfig()
        {
            // Each flag becomes a bool before XAttribute formats it, so the values are written as
            // true or false, which ApplyConfig reads back.
            return new XElement("Config",
                //是否显示数据
                new XAttribute("ShowSourceData", Convert.ToBoolean(ShowSourceData ? 1 : 0)),
                new XAttribute("ShowSourceDataFenBu", Convert.ToBoolean(ShowSourceDataFenBu ? 1 : 0)),
                new XAttribute("ShowAllData", Convert.ToBoolean(ShowAllData ? 1 : 0)));
        }

        /// <summary>
        /// 转换为Xml对象
        /// </summary>
        /// <returns></returns>
        public XElement ToXml()
        {
            // Name must be set and Norms must be non-null, because XAttribute rejects a null value
            // and the loop enumerates Norms. The display flags and Index are not part of this
            // element.
            XElement xe = new XElement("Report", new XAttribute("Name", Name));

            foreach (var rn in Norms)
                xe.Add(new XElement("Norm", new XAttribute("ShowType", rn.ShowType)) { Value = rn.Norm.Name });

            return xe;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// 克隆自身
        /// </summary>
        /// <returns></returns>
        public LotteryReport Clone()
        {
            LotteryReport r = new LotteryReport();
            r.Name = Name;
            r.ShowSourceData = ShowSourceData;
            r.ShowSourceDataFenBu = ShowSourceDataFenBu;
            // Each ReportNorm is cloned, so the copy's list and norms can be changed without
            // touching this report.
            r.Norms = new List<ReportNorm>(Norms.Count);

            foreach (var rn in Norms)
                r.Norms.Add(rn.Clone());

            return r;
        }
    }
}
