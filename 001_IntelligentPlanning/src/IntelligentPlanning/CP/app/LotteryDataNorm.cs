/*
 * Describes one norm: a named expression with a value range, display group, optional value map,
 * dependencies and plan defaults. It is read from and written to a Norm XML element. Load parses
 * the attributes with fixed defaults, and ToXml writes back only the attributes that differ from
 * the omitted state. DeepClone copies every setting into a fresh instance with its own lists.
 * Value maps and system map names are static and shared by all norms, and LoadMaps must run before
 * Map is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 数据规律模型
    /// </summary>
    public class LotteryDataNorm
    {
        /// <summary>
        /// 自定义系列
        /// </summary>
        public const string CUSTOMGROUP = "自定义系列";

        /// <summary>
        /// 单位系统参考映射
        /// </summary>
        public static List<string> SysMapNames { get; private set; }

        /// <summary>
        /// 系统单位的映射字典
        /// </summary>
        public static Dictionary<string, Dictionary<float, string>> Maps { get; private set; }

        /// <summary>
        /// 规则在彩种的index
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 规则的构造名称
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 规则所属的系列
        /// </summary>
        public string Group { get; set; }

        /// <summary>
        /// 规则的构造逻辑表达式
        /// </summary>
        public string Expression { get; set; }

        /// <summary>
        /// 规则的提示语
        /// </summary>
        public string Tip { get; set; }

        /// <summary>
        /// 规则的运算的最大值
        /// </summary>
        public float MaxValue { get; set; }

        /// <summary>
        /// 规则的运算的最小值
        /// </summary>
        public float MinValue { get; set; }

        /// <summary>
        /// 多少位数字，几个数的话,0~自动推导
        /// </summary>
        public float FixedLen { get; set; }

        /// <summary>
        /// 依赖的规则
        /// </summary>
        public List<string> DependencyNormNames { get; set; }

        /// <summary>
        /// 不支持但可能使用过的规则(目前主要是回填内置规则)
        /// </summary>
        public List<float> FN { get; set; }

        /// <summary>
        /// 映射表名称
        /// </summary>
        public string MapName { get; set; }

        /// <summary>
        /// 映射表
        /// </summary>
        public Dictionary<float, string> Map
        {
            get
            {
                // Returns null for a null or empty MapName. Otherwise it looks the name up in
                // Maps, which throws when Maps is still null or the name is not one of its keys.
                if (string.IsNullOrEmpty(MapName))
                    return null;
                else
                    return Maps[MapName];
            }
        }

        /// <summary>
        /// 是否参与智能计划
        /// </summary>
        public bool EnablePlan { get; set; }

        /// <summary>
        /// 默认的预测码个数
        /// </summary>
        public int? DefaultDSCount { get; set; }
        /// <summary>
        /// 默认的周期
        /// </summary>
        public int? DefaultCycle { get; set; }

        public LotteryDataNorm(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Without an element the instance keeps default values; calls with no argument, including
        /// DeepClone's, take this path.
        /// </summary>
        public LotteryDataNorm(XElement config = null)
        {
            if (config == null)
                return;
            Load(config);
        }

        /// <summary>
        /// 加载默认的映射表(仅用于辅助)
        /// </summary>
        /// <param name="sysMapNames"></param>
        public static void LoadSysMapNames(IEnumerable<string> sysMapNames)
        {
            // Each call replaces the list rather than adding to it.
            SysMapNames = new List<string>();
            foreach (var mapName in sysMapNames)
                SysMapNames.Add(mapName);
        }

        /// <summary>
        /// 加载其他映射表
        /// </summary>
        /// <param name="config"></param>
        public static void LoadMaps(XElement config)
        {
            if (config == null)
                return;
            // Each Map element's Name becomes a key, and its Item elements become entries whose
            // Key text is parsed as an integer and stored as a float. A missing Name, Key or Value
            // attribute throws, and a repeated map name or key makes Dictionary.Add throw. Each
            // call replaces the previous maps, but a null element keeps them.
            Maps = new Dictionary<string, Dictionary<float, string>>(config.Elements("Map").Count());
            foreach (var element in config.Elements("Map"))
            {
                var dic = new Dictionary<float, string>(element.Elements("Item").Count());
                foreach (var element2 in element.Elements("Item"))
                    dic.Add(Convert.ToInt32(element2.Attribute("Key").Value), element2.Attribute("Value").Value);
                Maps.Add(element.Attribute("Name").Value, dic);
            }
        }

        public void Load(XElement config)
        {
            // Name and Expression are required, since reading Value from a missing attribute
            // throws. Every other attribute falls back to a default.
            Name = config.Attribute("Name").Value;
            Expression = config.Attribute("Expression").Value;
            var atr = config.Attribute("Tip");
            Tip = atr != null ? atr.Value : null;
            atr = config.Attribute("MaxValue");
            // Range values and FN entries are parsed with Convert.ToSingle, which follows the
            // current culture's number format.
            MaxValue = atr != null ? Convert.ToSingle(atr.Value) : float.MaxValue;
            atr = config.Attribute("MinValue");
            MinValue = atr != null ? Convert.ToSingle(atr.Value) : float.MinValue;
            atr = config.Attribute("FixedLen");
            FixedLen = atr != null ? Convert.ToSingle(atr.Value) : 0;
            atr = config.Attribute("Map");
            MapName = atr != null ? atr.Value : null;
            atr = config.Attribute("Group");
            Group = atr != null ? atr.Value : "常规系列";
            atr = config.Attribute("DependencyNormNames");
            // Comma lists drop empty entries, so "A,,B" gives A and B. A missing
            // DependencyNormNames leaves null, while a missing FN gives an empty list.
            DependencyNormNames = atr != null ? atr.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList() : null;
            atr = config.Attribute("Index");
            Index = atr != null ? Convert.ToInt32(atr.Value) : int.MaxValue;

            atr = config.Attribute("FN");
            if (atr != null)
            {
                FN = new List<float>();
                foreach (string fn in atr.Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    FN.Add(Convert.ToSingle(fn));
            }
            else
                FN = new List<float>(0);
            atr = config.Attribute("EnablePlan");
            // EnablePlan defaults to true, so ToXml writes it only when it is false.
            if (atr != null)
                EnablePlan = Convert.ToBoolean(atr.Value);
            else
                EnablePlan = true;

            atr = config.Attribute("DefaultDSCount");
            // The two plan defaults stay null when absent, which lets ToXml omit them.
            DefaultDSCount = atr == null ? (int?)null : Convert.ToInt32(atr.Value);
            atr = config.Attribute("DefaultCycle");
            DefaultCycle = atr == null ? (int?)null : Convert.ToInt32(atr.Value);
        }

        public XElement ToXml()
        {
            var ele = new XElement("Norm", new XAttribute("Name", Name), new XAttribute("Expression", Expression));
            // Index is written only when it differs from Load's int.MaxValue default, so an absent
            // Index stays absent through Load and ToXml.
            if (Index != int.MaxValue)
                ele.Add(new XAttribute("Index", Index));
            // The infinity checks never match the float.MaxValue and float.MinValue defaults set
            // by Load, so those defaults are written out as values.
            if (!float.IsPositiveInfinity(MaxValue))
                ele.Add(new XAttribute("MaxValue", MaxValue));
            if (!float.IsNegativeInfinity(MinValue))
                ele.Add(new XAttribute("MinValue", MinValue));
            if (!string.IsNullOrWhiteSpace(Tip))
                ele.Add(new XAttribute("Tip", Tip));
            // Group is written whenever it is not blank, so Load's default group name is written
            // out explicitly.
            if (!string.IsNullOrWhiteSpace(Group))
                ele.Add(new XAttribute("Group", Group));
            if (!string.IsNullOrWhiteSpace(MapName))
                ele.Add(new XAttribute("Map", MapName));
            if (DependencyNormNames != null && DependencyNormNames.Count != 0)
                ele.Add(new XAttribute("DependencyNormNames", DependencyNormNames.ToSplitString(",")));
            if (FN != null && FN.Count != 0)
                ele.Add(new XAttribute("FN", FN.ToSplitString(",")));
            if (FixedLen != 0)
                ele.Add(new XAttribute("FixedLen", FixedLen));
            if (!EnablePlan)
                ele.Add(new XAttribute("EnablePlan", EnablePlan));
            if (DefaultDSCount.HasValue)
                ele.Add(new XAttribute("DefaultDSCount", DefaultDSCount.Value));
            if (DefaultCycle.HasValue)
                ele.Add(new XAttribute("DefaultCycle", DefaultCycle.Value));

            return ele;
        }

        /// <summary>
        /// Copies all settings of this norm into a new instance.
        /// </summary>
        public LotteryDataNorm DeepClone()
        {
            // The lists are copied into new lists so edits on the clone don't change this norm;
            // strings and nullable values are assigned directly.
            var toNorm = new LotteryDataNorm();
            toNorm.Index = Index;
            toNorm.Name = Name;
            toNorm.Expression = Expression;
            toNorm.MapName = MapName;
            toNorm.Tip = Tip;
            toNorm.MaxValue = MaxValue;
            toNorm.MinValue = MinValue;
            toNorm.Group = Group;
            toNorm.FN = FN == null ? null : FN.ToList();
            toNorm.DependencyNormNames = DependencyNormNames == null ? null : new List<string>(DependencyNormNames);
            toNorm.FixedLen = FixedLen;
            toNorm.EnablePlan = EnablePlan;
            toNorm.DefaultDSCount = DefaultDSCount;
            toNorm.DefaultCycle = DefaultCycle;
            return toNorm;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
