/*
 * Finds the largest of two or more argument functions, as one node in a tree of NumberFunction
 * objects. The public parameterless constructor leaves the argument array null. NewInstance checks
 * the count and builds a filled instance through the protected constructor, and ComputeData and
 * InnerResteData then walk that array.
 */
namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 最大数函数
    /// </summary>
    internal class NumberMaxFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public override string Name
        {
            get { return "最大值"; }
        }

        /// <summary>
        /// 函数参数列表
        /// </summary>
        private NumberFunction[] _functions = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public NumberMaxFunction()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="args"></param>
        protected NumberMaxFunction(NumberFunction[] args)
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
            // Fewer than two arguments is rejected, so the array ComputeData walks is never empty;
            // args must not be null, since Length is read with no check.
            if (args.Length < 2)
            {
                throw new DataEngineException(Name + " 参数错误");
            }
            return new NumberMaxFunction(args);
        }

        /// <summary>
        /// 计算当前数值的值
        /// </summary>
        protected override float ComputeData()
        {
            // float.MinValue is the most negative finite float, not the smallest positive one, so
            // any finite argument replaces it. A NaN argument fails the > test and is skipped, so
            // 3, NaN, 8 gives 8.
            float maxNumber = float.MinValue;
            foreach (NumberFunction function in _functions)
            {
                float number = function.GetData();
                maxNumber = number > maxNumber ? number : maxNumber;
            }
            return maxNumber;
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
