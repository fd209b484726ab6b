/*
 * Tests whether the first argument is absent from the values of the remaining arguments, giving 1
 * when absent and 0 when present. NewInstance enforces at least two arguments and builds the
 * filled instance. InnerResteData resets every child.
 */
namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 不在函数
    /// </summary>
    internal class NumberNotInFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public override string Name
        {
            get { return "不在"; }
        }

        /// <summary>
        /// 函数参数列表
        /// </summary>
        private NumberFunction[] _functions = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public NumberNotInFunction()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="args"></param>
        protected NumberNotInFunction(NumberFunction[] args)
        {
            _functions = args;
        }

        /// <summary>
        /// 创建流程实例
        /// </summary>
        /// <param name="args">参数,不能为null,参数数量必须大于1</param>
        /// <returns></returns>
        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            if (args.Length < 2)
            {
                throw new DataEngineException(Name + " 参数错误");
            }
            return new NumberNotInFunction(args);
        }

        /// <summary>
        /// 计算当前数值的值
        /// </summary>
        protected override float ComputeData()
        {
            // The first argument is the value looked up and the rest form the set: 5, 1, 2, 3
            // gives 1, and 2, 1, 2, 3 gives 0.
            float value = _functions[0].GetData();
            for (int i = 1; i < _functions.Length; i++)
            {
                // The search stops at the first match, leaving later arguments unevaluated. Exact
                // float equality is used, and NaN never matches anything, itself included.
                if (value == _functions[i].GetData())
                {
                    return 0;
                }
            }
            return 1;
        }

        /// <summary>
        /// 重置当前数值
        /// </summary>
        protected override void InnerResteData()
        {
            foreach (NumberFunction child in _functions)
            {
                child.ResetData();
            }
        }
    }
}
