/*
 * Logical OR over two or more argument functions, treating a value above zero as true; the result
 * is 1 or 0. NewInstance enforces the minimum count and builds the filled instance. ComputeData
 * scans the arguments in order, and InnerResteData resets every child.
 */
namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 或函数
    /// </summary>
    internal class NumberOrFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public override string Name
        {
            get { return "或"; }
        }

        /// <summary>
        /// 函数参数列表
        /// </summary>
        private NumberFunction[] _functions = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public NumberOrFunction()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="args"></param>
        protected NumberOrFunction(NumberFunction[] args)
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
            return new NumberOrFunction(args);
        }

        /// <summary>
        /// 计算当前数值的值
        /// </summary>
        protected override float ComputeData()
        {
            foreach (NumberFunction function in _functions)
            {
                // Only values strictly above zero count as true; 0, negatives and NaN are false,
                // so -1, 0 gives 0 and 0, 2 gives 1. The scan returns at the first true argument,
                // so later ones are never evaluated.
                if (function.GetData() > 0)
                {
                    return 1;
                }
            }
            return 0;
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
