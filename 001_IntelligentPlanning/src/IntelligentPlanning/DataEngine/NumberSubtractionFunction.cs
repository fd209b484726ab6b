/*
 * Subtracts every later argument from the first, left to right. NewInstance requires at least two
 * arguments and builds the filled instance; the public parameterless constructor leaves the
 * argument array null. ComputeData does the fold, and InnerResteData resets every child.
 */
namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 相减函数
    /// </summary>
    internal class NumberSubtractionFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public override string Name
        {
            get { return "相减"; }
        }

        /// <summary>
        /// 函数参数列表
        /// </summary>
        private NumberFunction[] _functions = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public NumberSubtractionFunction()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="args"></param>
        protected NumberSubtractionFunction(NumberFunction[] args)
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
            // args must not be null, since Length is read directly; fewer than two arguments
            // throws DataEngineException.
            if (args.Length < 2)
            {
                throw new DataEngineException(Name + " 参数错误");
            }
            return new NumberSubtractionFunction(args);
        }

        /// <summary>
        /// 计算当前数值的值
        /// </summary>
        protected override float ComputeData()
        {
            // A left fold, not pairwise differences: 10, 3, 2 gives 10 - 3 = 7, then 7 - 2 = 5. A
            // NaN anywhere gives NaN.
            float number = _functions[0].GetData();
            for (int i = 1; i < _functions.Length; i++)
            {
                number -= _functions[i].GetData();
            }
            return number;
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
