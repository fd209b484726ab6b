/*
 * Logical AND over two or more arguments: returns 1 if every argument is a number greater than 0,
 * otherwise 0.
 */
using System;

namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 表达式1并表达式2并表达式3.... 必须所有表达式同时成立
    /// </summary>
    class NumberAndFunction : NumberFunction
    {
        public override string Name
        {
            get { return "并"; }
        }

        private NumberFunction[] _functions = null;

        public NumberAndFunction()
        {

        }
        protected NumberAndFunction(NumberFunction[] args)
        {
            _functions = args;
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            if (args.Length < 2)
            {
                throw new DataEngineException(this.Name + " 参数错误");
            }
            return new NumberAndFunction(args);
        }
        protected override float ComputeData()
        {
            for (int i = 0; i < _functions.Length; i++)
            {

                float fd = _functions[i].GetData();

                // NaN and any value at or below 0 count as false. The loop stops at the first
                // false argument, so later arguments are not evaluated: 并(1, -2, 3) returns 0
                // after reading -2, while 并(1, 0.5) returns 1.
                if (Single.IsNaN(fd) || fd <= 0)
                {
                    return 0;
                }
            }
            return 1;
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
