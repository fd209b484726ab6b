/*
 * Sums the decimal digits of its single argument after truncating it to an integer.
 */
using System;

namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 求和数
    /// </summary>
    class NumberHSFunction : NumberFunction
    {
        public override string Name
        {
            get { return "合数"; }
        }

        private NumberFunction _function = null;

        public NumberHSFunction()
        {

        }
        protected NumberHSFunction(NumberFunction[] args)
        {
            _function = args[0];
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // Exactly one argument is accepted; any other count throws DataEngineException.
            if (args.Length != 1)
            {
                throw new DataEngineException(this.Name + " 参数错误");
            }
            return new NumberHSFunction(args);
        }
        protected override float ComputeData()
        {
            // The cast truncates toward zero and the digit check skips a minus sign, so 合数(38.9)
            // gives 3 + 8 = 11 and 合数(-47) also gives 11.
            var str = ((int)_function.GetData()).ToString();
            var hs = 0;
            foreach (var s in str)
            {
                if (Char.IsDigit(s))
                {
                    hs += s - '0';
                }
            }
            return hs;
        }
        protected override void InnerResteData()
        {
            _function.ResetData();
        }

    }
}
