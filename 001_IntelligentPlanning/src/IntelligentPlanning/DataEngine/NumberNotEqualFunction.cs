/*
 * Yields 1 when the first argument matches none of the others and 0 otherwise, as a float truth
 * value. NewInstance requires at least two arguments and builds the filled instance. ComputeData
 * does the comparison, and InnerResteData resets every child.
 */
namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 不相等函数
    /// </summary>
    internal class NumberNotEqualFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public override string Name
        {
            get { return "不等于"; }
        }

        /// <summary>
        /// 函数参数列表
        /// </summary>
        private NumberFunction[] _functions = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public NumberNotEqualFunction()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="args"></param>
        protected NumberNotEqualFunction(NumberFunction[] args)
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
            return new NumberNotEqualFunction(args);
        }

        /// <summary>
        /// 计算当前数值的值
        /// </summary>
        protected override float ComputeData()
        {
            // Only the first argument is compared with each later one, not every pair: 1, 2, 2
            // gives 1, while 2, 1, 2 gives 0.
            float value = _functions[0].GetData();
            for (int i = 1; i < _functions.Length; i++)
            {
                // Returns on the first match, so later arguments are not evaluated. A NaN on
                // either side never compares equal with ==, so a NaN first argument always gives
                // 1.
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
