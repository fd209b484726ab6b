/*
 * Bundles the filter settings used to narrow a candidate number set: exclusion lists, per-pattern
 * on/off dictionaries, anchor-digit sets with their spacing parameters, per-position digit lists,
 * combination tables and tolerance arrays. Most collections start empty so callers can add to them
 * at once. The sum-exclusion list and the three tolerance arrays start null and must be assigned
 * first. Getters hand out the live collection, so edits through them change this object, and
 * setters replace the reference outright.
 */
using System;
using System.Collections.Generic;


namespace 四星缩水.bean
{
    /// <summary>
    /// Has nothing beyond field initializers and property accessors, so nothing here validates
    /// ranges, duplicates or consistency between settings.
    /// </summary>
    public class 条件
    {
        //直选排除在此输入需要排除的号码
        private List<String> num直选排除 = new List<string>();
        //在此输入强制下注的形态
        private Dictionary<String, bool> num号码形态 = new Dictionary<string, bool>();

        //在此输入特别排除的号码
        private Dictionary<String, bool> num特别排除 = new Dictionary<string, bool>();

        //大小形态选择
        private Dictionary<String, bool> num号码大小 = new Dictionary<string, bool>();
        //奇偶形态选择
        private Dictionary<String, bool> num号码奇偶 = new Dictionary<string, bool>();
        //质合形态选择
        private Dictionary<String, bool> num号码质合 = new Dictionary<string, bool>();

        //胆码
        private Dictionary<int,List<int>> num胆码 = new Dictionary<int, List<int>>();
        //胆码条件双条件之间的间隔期数设置
        private Dictionary<int, List<int>> num胆码参数 = new Dictionary<int, List<int>>();
        //胆码容错
        private int[] num胆码容错;
        //胆码记重
        private bool num胆码记重;
        //和值排除
        private List<string> num和值排除;
        //和值尾排除 0-9排除
        private List<int> num和值尾 = new List<int>();

        
        //跨度排除
        private List<int> num跨度 = new List<int>(); 
       
        //通码，和值与跨度的和
        private List<int> num通码 = new List<int>();
       
        //AC值
        private List<int> numAC值 = new List<int>();
        //号码的012路
        private Dictionary<String, bool> num号码012路 = new Dictionary<string, bool>();
       
        //定位容错
        private int[] num定位容错;
        //定位结果
        private List<int> num千位 = new List<int>();
        /// <summary>
        /// Like the thousands list, the hundreds, tens and units lists start empty rather than
        /// null.
        /// </summary>
        private List<int> num百位 = new List<int>();
        private List<int> num十位 = new List<int>();
        private List<int> num个位 = new List<int>();

        //垃圾复试
        private List<String[]> num垃圾复试 = new List<string[]>();

        // 号码组合
        private Dictionary<String,String[]> num号码组合 = new Dictionary<string,string[]>();
        // 号码定位组合
        private Dictionary<int, String[]> num号码定位组合 = new Dictionary<int, string[]>();
        //交集
        private Dictionary<int, List<String>> num交集 = new Dictionary<int, List<string>>();

        //容错
        private int[] num条件容错;


        /// <summary>
        /// Returns the same list instance each time, so Add calls made through the getter persist
        /// in this object.
        /// </summary>
        public List<string> Num直选排除
        {
            get { return num直选排除; }
            set { num直选排除 = value; }
        }
        /// <summary>
        /// Reading a key that was never added through the indexer throws KeyNotFoundException, so
        /// readers of this and the other bool dictionaries need ContainsKey or TryGetValue.
        /// </summary>
        public Dictionary<string, bool> Num号码形态
        {
            get { return num号码形态; }
            set { num号码形态 = value; }
        }
        public Dictionary<string, bool> Num特别排除
        {
            get { return num特别排除; }
            set { num特别排除 = value; }
        }
        public Dictionary<string, bool> Num号码大小
        {
            get { return num号码大小; }
            set { num号码大小 = value; }
        }
        public Dictionary<string, bool> Num号码奇偶
        {
            get { return num号码奇偶; }
            set { num号码奇偶 = value; }
        }
        public Dictionary<string, bool> Num号码质合
        {
            get { return num号码质合; }
            set { num号码质合 = value; }
        }
        /// <summary>
        /// Keyed by int, with each key owning its own digit list; adding the same key twice with
        /// Add throws ArgumentException.
        /// </summary>
        public Dictionary<int, List<int>> Num胆码
        {
            get { return num胆码; }
            set { num胆码 = value; }
        }
        /// <summary>
        /// Has the same int-key shape as Num胆码 but is a separate dictionary, and nothing here keeps
        /// the keys of the two aligned.
        /// </summary>
        public Dictionary<int, List<int>> Num胆码参数
        {
            get { return num胆码参数; }
            set { num胆码参数 = value; }
        }
        /// <summary>
        /// Null until assigned, unlike the list fields; indexing it before a setter call throws
        /// NullReferenceException.
        /// </summary>
        public int[] Num胆码容错
        {
            get { return num胆码容错; }
            set { num胆码容错 = value; }
        }
        /// <summary>
        /// Defaults to false.
        /// </summary>
        public bool Num胆码记重
        {
            get { return num胆码记重; }
            set { num胆码记重 = value; }
        }
        /// <summary>
        /// The only list here that starts null, so calling Add through this getter before assigning
        /// a list throws NullReferenceException.
        /// </summary>
        public List<string> Num和值排除
        {
            get { return num和值排除; }
            set { num和值排除 = value; }
        }
        /// <summary>
        /// Plain int list with no range check; values outside 0 to 9 are accepted as given.
        /// </summary>
        public List<int> Num和值尾
        {
            get { return num和值尾; }
            set { num和值尾 = value; }
        }
        public List<int> Num跨度
        {
            get { return num跨度; }
            set { num跨度 = value; }
        }
        public List<int> Num通码
        {
            get { return num通码; }
            set { num通码 = value; }
        }
        public List<int> NumAC值
        {
            get { return numAC值; }
            set { numAC值 = value; }
        }
        public Dictionary<string, bool> Num号码012路
        {
            get { return num号码012路; }
            set { num号码012路 = value; }
        }
        /// <summary>
        /// Null until assigned, the same as the other tolerance arrays.
        /// </summary>
        public int[] Num定位容错
        {
            get { return num定位容错; }
            set { num定位容错 = value; }
        }
        public List<int> Num千位
        {
            get { return num千位; }
            set { num千位 = value; }
        }
        public List<int> Num百位
        {
            get { return num百位; }
            set { num百位 = value; }
        }
        public List<int> Num十位
        {
            get { return num十位; }
            set { num十位 = value; }
        }
        public List<int> Num个位
        {
            get { return num个位; }
            set { num个位 = value; }
        }
        /// <summary>
        /// Each entry is a separate string array that the list holds by reference without checking
        /// its length or contents.
        /// </summary>
        public List<string[]> Num垃圾复试
        {
            get { return num垃圾复试; }
            set { num垃圾复试 = value; }
        }
        public Dictionary<string, string[]> Num号码组合
        {
            get { return num号码组合; }
            set { num号码组合 = value; }
        }
        /// <summary>
        /// Declared without an access modifier, so it is private and only usable inside this class.
        /// </summary>
        Dictionary<int, string[]> Num号码定位组合
        {
            get { return num号码定位组合; }
            set { num号码定位组合 = value; }
        }
        public Dictionary<int, List<string>> Num交集
        {
            get { return num交集; }
            set { num交集 = value; }
        }
        /// <summary>
        /// Null until assigned; reading its length or elements before that throws
        /// NullReferenceException.
        /// </summary>
        public int[] Num条件容错
        {
            get { return num条件容错; }
            set { num条件容错 = value; }
        }
    }
}
