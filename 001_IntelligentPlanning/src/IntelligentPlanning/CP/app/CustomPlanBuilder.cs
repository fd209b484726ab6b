/*
 * Reads a custom plan definition from the attributes of one XML element into read-only properties
 * once, during construction, and shows the plan by its Name. Name, KeyDatas and Type must be
 * present; DMRemark and SMRemark are optional and become null when absent.
 */
using System;
using System.Xml.Linq;

namespace IntelligentPlanning.CP.app
{
    public class CustomPlanBuilder
    {
        public const string GROUP = "自定义计划系列";
        /// <summary>
        /// 获取方案名称
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 获取该方案计算时所依赖的数据
        /// </summary>
        public string[] KeyDatas { get; private set; }

        /// <summary>
        /// 获取/设置 自定义的计划的类型
        /// </summary>
        public PlanType CustomPlanType { get; private set; }

        /// <summary>
        /// 获取/设置 胆码 备注
        /// </summary>
        public string DMRemarks { get; private set; }
        /// <summary>
        /// 获取/设置 杀码 备注
        /// </summary>
        public string SMRemarks { get; set; }

        public CustomPlanBuilder(XElement config)
        {
            LoadConfig(config);
        }
        private void LoadConfig(XElement config)
        {
            Name = config.Attribute("Name").Value;
            // Splitting on commas drops empty entries, so "a,,b," yields two items.
            this.KeyDatas = config.Attribute("KeyDatas").Value.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            // Type must name a PlanType member or give its numeric value; Enum.Parse here is
            // case-sensitive and throws on anything else.
            this.CustomPlanType =(PlanType)Enum.Parse(typeof(PlanType), config.Attribute("Type").Value);

            var d = config.Attribute("DMRemark");
            this.DMRemarks = d != null ? d.Value : null;

            d = config.Attribute("SMRemark");
            this.SMRemarks = d != null ? d.Value : null;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
