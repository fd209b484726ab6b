/*
 * Reduces the first argument by each later argument in turn, using the floating-point remainder
 * operator. NewInstance enforces at least two arguments and builds the filled instance.
 * ComputeData folds left to right, and InnerResteData forwards a reset to every child.
 */
namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 取模函数
    /// </summary>
    public class NumberModularFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public override string Name
        {
            get { return "取模"; }
        }

        /// <summary>
        /// 函数参数列表
        /// </summary>
        private NumberFunction[] _functions = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public NumberModularFunction()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="args"></param>
        protected NumberModularFunction(NumberFunction[] args)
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
            return new NumberModularFunction(args);
        }

        /// <summary>
        /// 计算当前数值的值
        /// </summary>
        protected override float ComputeData()
        {
            // Left fold: 17, 5, 3 gives 17 % 5 = 2, then 2 % 3 = 2. The C# float remainder keeps
            // the sign of the dividend, so -7, 3 gives -1.
            float _number = _functions[0].GetData();
            for (int i = 1; i < _functions.Length; i++)
            {
                float arg = _functions[i].GetData();
                // A zero divisor ends the computation at once with NaN, so arguments after it are
                // never evaluated; -0 also compares equal to 0 here.
                if (arg == 0)
                {
                    return float.NaN;
                }
                _number %= arg;
            }
            return _number;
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
