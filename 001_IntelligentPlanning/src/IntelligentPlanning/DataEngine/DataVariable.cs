namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 数据变量，表达式中按名称引用
    /// </summary>
    public class DataVariable
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="name">变量名</param>
        public DataVariable(string name)
        {
            Name = name;
        }

        /// <summary>
        /// 变量名
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 变量当前的数据
        /// </summary>
        public DataVector Data { get; set; }
    }
}
