/*
 * Counts how many distinct values its two or more arguments produce. NewInstance validates the
 * count and builds the filled instance. ComputeData evaluates every argument once, keeps a list of
 * the values seen so far and returns that list's size as a float. InnerResteData resets each
 * child.
 */
using System;
using System.Collections.Generic;

namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 不重复数函数
    /// </summary>
    internal class NumberNoRepeateCountFunction : NumberFunction
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public override string Name
        {
            get { return "不同数"; }
        }

        /// <summary>
        /// 函数参数列表
        /// </summary>
        private NumberFunction[] _functions = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public NumberNoRepeateCountFunction()
        {

        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="args"></param>
        protected NumberNoRepeateCountFunction(NumberFunction[] args)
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
            return new NumberNoRepeateCountFunction(args);
        }

        /// <summary>
        /// 计算当前数值的值
        /// </summary>
        protected override float ComputeData()
        {
            // Example: 3, 5, 3 adds 3 and 5, then skips the second 3, giving 2.
            List<float> numerList = new List<float>();
            foreach (NumberFunction function in _functions)
            {
                float number = function.GetData();
                // List.Contains uses float.Equals, which treats NaN as equal to NaN, so several
                // NaN arguments count as one distinct value; 0 and -0 also count as one.
                if (!numerList.Contains(number))
                {
                    numerList.Add(number);
                }
            }
            return numerList.Count;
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
