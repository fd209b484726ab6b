/*
 * Counts how many neighbouring argument pairs step up by exactly one, in the order the arguments
 * were given. NewInstance requires at least two arguments and builds the filled instance.
 * ComputeData walks them once, remembering the previous value, and InnerResteData resets every
 * child.
 */
namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 顺子函数
    /// </summary>
    internal class NumberShunziFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public override string Name
        {
            get { return "顺子"; }
        }

        /// <summary>
        /// 函数参数列表
        /// </summary>
        private NumberFunction[] _functions = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public NumberShunziFunction()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="args"></param>
        protected NumberShunziFunction(NumberFunction[] args)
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
            return new NumberShunziFunction(args);
        }

        /// <summary>
        /// 计算当前数值的值
        /// </summary>
        protected override float ComputeData()
        {
            // last is nullable, so the first argument only seeds the comparison; after that, each
            // value is compared with the one just before it.
            float? last = null;
            int count = 0;
            foreach (NumberFunction function in _functions)
            {
                float value = function.GetData();
                if (last != null)
                {
                    // Only an exact rise of 1 counts, in argument order: 3, 4, 5, 7, 8 gives 3,
                    // while 5, 4, 3 gives 0. The float difference must equal 1 exactly, and a NaN
                    // on either side never does.
                    if (value - last == 1)
                    {
                        count++;
                    }
                }
                last = value;
            }
            return count;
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
