/*
 * Computes the range of two or more argument functions, the largest value minus the smallest.
 * NewInstance validates the argument count and builds the filled instance. ComputeData tracks both
 * extremes in one pass over the arguments, and InnerResteData resets every child.
 */
namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 跨度函数
    /// </summary>
    internal class NumberSpanFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public override string Name
        {
            get { return "跨度"; }
        }

        /// <summary>
        /// 函数参数列表
        /// </summary>
        private NumberFunction[] _functions = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public NumberSpanFunction()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="args"></param>
        protected NumberSpanFunction(NumberFunction[] args)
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
            return new NumberSpanFunction(args);
        }

        /// <summary>
        /// 计算当前数值的值
        /// </summary>
        protected override float ComputeData()
        {
            // The trackers start at opposite extremes so that the first finite value replaces
            // both; float.MinValue is the most negative finite float, not the smallest positive
            // one.
            float minValue = float.MaxValue, maxValue = float.MinValue;
            foreach (NumberFunction function in _functions)
            {
                float value = function.GetData();
                // NaN fails both comparisons and is skipped, so 2, NaN, 9, 5 gives 9 - 2 = 7;
                // all-equal arguments give 0.
                maxValue = value > maxValue ? value : maxValue;
                minValue = value < minValue ? value : minValue;
            }
            return maxValue - minValue;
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
