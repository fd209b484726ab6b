/*
 * Carries the filter settings that fiveCodeUtils reads when it screens five-digit candidates. It
 * has no logic, only fields behind get/set properties that hand out the same instances, so callers
 * can fill a list in place or replace it. The collection fields start empty, but the three array
 * fields start null. Num条件容错 must be assigned before 五星号码生成 runs, while Num和值排除 may stay null.
 */
using System;
using System.Collections.Generic;

namespace 五星缩水.bean
{
    public class 条件
    {
        /// <summary>
        /// Keyed 1 to 6. When it holds any entry, 杀胆码 reads keys 1 to 6 of both this and num胆码参数,
        /// so all six keys must exist in each. An empty list marks an unused group.
        /// </summary>
        private Dictionary<int, List<int>> num胆码 = new Dictionary<int, List<int>>();
        /// <summary>
        /// Per-group parameters passed to Utils.persistTwo alongside the digits stored under the
        /// same key in num胆码.
        /// </summary>
        private Dictionary<int, List<int>> num胆码参数 = new Dictionary<int, List<int>>();
        private int[] num胆码容错;
        /// <summary>
        /// Chooses which candidate member 杀胆码 checks: Num号码 when true, Num胆码 when false.
        /// </summary>
        private Boolean num胆码记重;
        /// <summary>
        /// A two-element inclusive range [min, max] for how many filters a candidate may fail and
        /// still be kept. For example, {0, 0} keeps only candidates that pass every filter.
        /// </summary>
        private int[] num条件容错;
        /// <summary>
        /// Whole codes compared for exact equality with PlayOpenCode; a null list turns the check
        /// off.
        /// </summary>
        private List<String> num直选排除 = new List<string>();
        private Dictionary<String, Boolean> num号码形态 = new Dictionary<String, Boolean>();
        /// <summary>
        /// Words that 特殊排除 matches against the candidate's flags (上山, 下山, 不连, 2连 to 5连) or against
        /// its Num形态.
        /// </summary>
        private List<String> num特别排除 = new List<String>();
        private List<String> num号码大小 = new List<String>();
        private List<String> num号码奇偶 = new List<String>();
        private List<String> num号码质合 = new List<String>();
        /// <summary>
        /// Sums stored as strings and compared with the candidate sum's ToString, so an entry with
        /// a leading zero never matches. Null turns this filter off.
        /// </summary>
        private String[] num和值排除;
        private List<int> num通码 = new List<int>();
        private List<int> numAC值 = new List<int>();
        private List<int> num大小比 = new List<int>();
        private List<int> num奇偶比 = new List<int>();
        private List<int> num质合比 = new List<int>();
        private List<int> num跨度 = new List<int>();
        private List<String> num号码012路 = new List<String>();
        private List<int> num和值尾 = new List<int>();
        /// <summary>
        /// Allowed counts of positions whose digit appears in that position's list (num万位 to
        /// num个位). When empty, any hit at all rejects the candidate.
        /// </summary>
        private List<int> num定位容错 = new List<int>();
        private List<int> num万位 = new List<int>();
        private List<int> num千位 = new List<int>();
        private List<int> num百位 = new List<int>();
        private List<int> num十位 = new List<int>();
        private List<int> num个位 = new List<int>();

        /// <summary>
        /// Each entry is expected to hold five strings, one per position from 万位 to 个位, each a set
        /// of digit characters. Entries of any other length are ignored.
        /// </summary>
        private List<String[]> num垃圾复试 = new List<String[]>();

        /// <summary>
        /// Keyed by filter name: 两码排除, 两码保留, 三码排除, 三码保留, 四码排除, 四码保留 or 定位组合. An absent key turns
        /// that filter off, while a present key with an empty array makes a 保留 filter reject every
        /// candidate.
        /// </summary>
        private Dictionary<String, String[]> num号码组合 = new Dictionary<String, String[]>();
        /// <summary>
        /// Has no access modifier, so this field and its property at the matching name are private
        /// to the class.
        /// </summary>
        Dictionary<int, String[]> num号码定位组合 = new Dictionary<int, string[]>();

        //交集
        Dictionary<int, List<String>> num交集 = new Dictionary<int, List<string>>();

        public Dictionary<int, List<int>> Num胆码
        {
            get { return num胆码; }
            set { this.num胆码 = value; }
        }
        public Dictionary<int, List<int>> Num胆码参数
        {
            get { return num胆码参数; }
            set { this.num胆码参数 = value; }
        }
        public int[] Num胆码容错
        {
            get { return num胆码容错; }
            set { this.num胆码容错 = value; }
        }
        public Boolean Num胆码记重
        {
            get { return num胆码记重; }
            set { this.num胆码记重 = value; }
        }
        public List<String> Num直选排除
        {
            get { return num直选排除; }
            set { this.num直选排除 = value; }
        }
        public Dictionary<String, Boolean> Num号码形态
        {
            get { return num号码形态; }
            set { this.num号码形态 = value; }
        }
        public List<String> Num特别排除
        {
            get { return num特别排除; }
            set { this.num特别排除 = value; }
        }
        public List<String> Num号码大小
        {
            get { return num号码大小; }
            set { this.num号码大小 = value; }
        }
        public List<String> Num号码奇偶
        {
            get { return num号码奇偶; }
            set { this.num号码奇偶 = value; }
        }
        public List<String> Num号码质合
        {
            get { return num号码质合; }
            set { this.num号码质合 = value; }
        }
        public String[] Num和值排除
        {
            get { return num和值排除; }
            set { this.num和值排除 = value; }
        }
        public List<int> Num通码
        {
            get { return num通码; }
            set { this.num通码 = value; }
        }
        public List<int> NumAC值
        {
            get { return numAC值; }
            set { this.numAC值 = value; }
        }
        public List<int> Num大小比
        {
            get { return num大小比; }
            set { this.num大小比 = value; }
        }
        public List<int> Num奇偶比
        {
            get { return num奇偶比; }
            set { this.num奇偶比 = value; }
        }
        public List<int> Num质合比
        {
            get { return num质合比; }
            set { this.num质合比 = value; }
        }
        public List<int> Num跨度
        {
            get { return num跨度; }
            set { this.num跨度 = value; }
        }
        public List<String> Num号码012路
        {
            get { return num号码012路; }
            set { this.num号码012路 = value; }
        }
        public List<int> Num和值尾
        {
            get { return num和值尾; }
            set { this.num和值尾 = value; }
        }
        public List<int> Num定位容错
        {
            get { return num定位容错; }
            set { this.num定位容错 = value; }
        }
        public List<int> Num万位
        {
            get { return num万位; }
            set { this.num万位 = value; }
        }
        public List<int> Num千位
        {
            get { return num千位; }
            set { this.num千位 = value; }
        }
        public List<int> Num百位
        {
            get { return num百位; }
            set { this.num百位 = value; }
        }
        public List<int> Num十位
        {
            get { return num十位; }
            set { this.num十位 = value; }
        }
        public List<int> Num个位
        {
            get { return num个位; }
            set { this.num个位 = value; }
        }
        public List<string[]> Num垃圾复试
        {
            get { return num垃圾复试; }
            set { this.num垃圾复试 = value; }
        }
        public Dictionary<string, string[]> Num号码组合
        {
            get { return num号码组合; }
            set { this.num号码组合 = value; }
        }
        Dictionary<int, string[]> Num号码定位组合
        {
            get { return num号码定位组合; }
            set { this.num号码定位组合 = value; }
        }
        public Dictionary<int, List<string>> Num交集
        {
            get { return num交集; }
            set { this.num交集 = value; }
        }

        public int[] Num条件容错
        {
            get { return num条件容错; }
            set { this.num条件容错 = value; }
        }
    }
}
