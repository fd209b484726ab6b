/*
 * Counts how many pairs of consecutive integers occur among its arguments, whatever order they are
 * given in.
 */
using System;
using System.Collections.Generic;

namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 计算有几个数值是连号的
    /// </summary>
    class NumberLianhaoFunction : NumberFunction
    {
        public override string Name
        {
            get { return "连号"; }
        }

        private NumberFunction[] _functions = null;

        public NumberLianhaoFunction()
        {

        }
        protected NumberLianhaoFunction(NumberFunction[] args)
        {
            _functions = args;
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // At least two arguments are required; fewer throws DataEngineException.
            if (args.Length < 2)
            {
                throw new DataEngineException(this.Name + " 参数错误");
            }
            return new NumberLianhaoFunction(args);
        }
        protected override float ComputeData()
        {
            //为了排序，使用SortedSet
            SortedSet<int> set = new SortedSet<int>();

            foreach (var f in _functions)
            {
                // Each argument is truncated to int, and the set drops duplicates and keeps
                // ascending order, so neither the argument order nor repeats affect the count.
                set.Add((int)f.GetData());
            }
            int? lastValue = null;
            int nos = 0;

            foreach (var f in set)
            {
                if (lastValue != null)
                {
                    // Neighbours in the sorted set that differ by exactly 1 each count once: 连号(3,
                    // 1, 2, 2, 7) builds {1, 2, 3, 7} and gives 2, from 1-2 and 2-3.
                    if (Math.Abs(f - lastValue.Value) == 1)
                    {
                        nos++;
                    }
                }
                lastValue = f;

            }
            return nos;
        }
        protected override void InnerResteData()
        {
            foreach (var f in _functions)
            {
                f.ResetData();
            }
        }

    }
}
