namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 取反函数
    /// </summary>
    internal class NumberNotFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public override string Name
        {
            get { return "不"; }
        }

        /// <summary>
        /// 需要取反的函数
        /// </summary>
        private NumberFunction _function = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public NumberNotFunction()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="args"></param>
        protected NumberNotFunction(NumberFunction[] args)
        {
            _function = args[0];
        }

        /// <summary>
        /// 创建流程实例
        /// </summary>
        /// <param name="args">参数,不能为null,有且只有一个参数</param>
        /// <returns></returns>
        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // Exactly one argument is accepted, because the constructor reads only args[0].
            if (!(args.Length == 1))
            {
                throw new DataEngineException(Name + " 参数错误");
            }
            return new NumberNotFunction(args);
        }

        /// <summary>
        /// 计算当前数值的值
        /// </summary>
        protected override float ComputeData()
        {
            // Only a value above zero counts as true. Zero, negative values and NaN all give 1.
            // Example: 5 gives 0, and -2 gives 1.
            return _function.GetData() > 0 ? 0 : 1;
        }

        /// <summary>
        /// 重置当前数值
        /// </summary>
        protected override void InnerResteData()
        {
            // Resets the single child so the next GetData recomputes it.
            _function.ResetData();
        }
    }
}
