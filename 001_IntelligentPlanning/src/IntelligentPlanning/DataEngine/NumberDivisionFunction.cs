/*
 * Divides the first argument by each later one in turn, and returns NaN as soon as a divisor is
 * zero.
 */
using System;

namespace IntelligentPlanning.DataEngine
{
    class NumberDivisionFunction : NumberFunction
    {
        public override string Name
        {
            get { return "相除"; }
        }

        private NumberFunction[] _functions = null;

        public NumberDivisionFunction()
        {

        }
        protected NumberDivisionFunction(NumberFunction[] args)
        {
            _functions = args;
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            if (args.Length < 2)
            {
                throw new DataEngineException(this.Name + " 参数错误");
            }
            return new NumberDivisionFunction(args);
        }
        protected override float ComputeData()
        {
            // Works left to right: 相除(12, 3, 2) is (12 / 3) / 2 = 2, and a zero numerator simply
            // gives 0.
            float result = _functions[0].GetData();
            for (int i = 1; i < _functions.Length; i++)
            {
                float fd = _functions[i].GetData();
                if (fd == 0)
                {
                    // Returns at once, so divisors after the zero one are not evaluated.
                    return Single.NaN;
                }
                result = result / fd;
            }
            return result;
        }
        protected override void InnerResteData()
        {
            // Resets all arguments, including any skipped after a zero divisor.
            foreach (var f in _functions)
            {
                f.ResetData();
            }
        }

    }
}
