/*
 * Finds the smallest of two or more argument functions. The public parameterless constructor
 * leaves the argument array null. NewInstance validates the count and returns a filled instance
 * through the protected constructor; ComputeData scans that array once, and InnerResteData
 * forwards a reset to every child.
 */
namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 最小数函数
    /// </summary>
    internal class NumberMinFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public override string Name
        {
            get { return "最小值"; }
        }

        /// <summary>
        /// 函数参数列表
        /// </summary>
        private NumberFunction[] _functions = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public NumberMinFunction()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="args"></param>
        protected NumberMinFunction(NumberFunction[] args)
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
            // At least two arguments are required, so the scan below always sees a value; args
            // must not be null, since Length is read directly.
            if (args.Length < 2)
            {
                throw new DataEngineException(Name + " 参数错误");
            }
            return new NumberMinFunction(args);
        }

        /// <summary>
        /// 计算当前数值的值
        /// </summary>
        protected override float ComputeData()
        {
            // float.MaxValue is the largest finite float, so any finite argument replaces it. A
            // NaN fails the < test and is ignored, so 6, NaN, 2 gives 2.
            float minNumber = float.MaxValue;
            foreach (NumberFunction function in _functions)
            {
                float number = function.GetData();
                minNumber = number < minNumber ? number : minNumber;
            }
            return minNumber;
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
