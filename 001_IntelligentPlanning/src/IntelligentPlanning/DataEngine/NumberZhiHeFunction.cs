/*
 * Classifies the integer part of one argument as composite (1) or not (0) by trial division; NaN
 * and 0 also give 1. NewInstance accepts exactly one argument and builds the filled instance, and
 * InnerResteData resets that child.
 */
using System;

namespace IntelligentPlanning.DataEngine
{
    public class NumberZhiHeFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称<see cref="NumberZhiHeFunction"/>
        /// </summary>
        public override string Name
        {
            get { return "质合"; }
        }

        /// <summary>
        /// 需要计算的数据函数
        /// </summary>
        private NumberFunction _function = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public NumberZhiHeFunction()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="functions"></param>
        protected NumberZhiHeFunction(NumberFunction[] functions)
        {
            _function = functions[0];
        }

        protected override float ComputeData()
        {
            float arg = _function.GetData();
            // NaN and zero are both reported as 1, the same result as a composite.
            if (float.IsNaN(arg))
            {
                return 1;
            }
            if (arg == 0)
            {
                return 1;
            }
            // The magnitude is taken first and the cast then truncates toward zero, so -9 and 9.7
            // both test 9. Trial division checks every i from 2 to absValue - 1: 9 finds 3 and
            // gives 1, 7 finds nothing and gives 0, and 1 skips the loop and gives 0.
            int absValue = (int)Math.Abs(arg);
            for (int i = 2; i < absValue; i++)
            {
                if (absValue % i == 0)
                {
                    return 1;
                }
            }
            return 0;
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // Exactly one argument is accepted; the protected constructor keeps only the first.
            if (args.Length != 1)
            {
                throw new DataEngineException(Name + " 参数错误");
            }
            return new NumberZhiHeFunction(args);
        }

        protected override void InnerResteData()
        {
            _function.ResetData();
        }
    }
}
