/*
 * Drops the fractional part of its single argument, truncating toward zero.
 */
using System;

namespace IntelligentPlanning.DataEngine
{
    class NumberIntFunction : NumberFunction
    {
        public override string Name
        {
            get { return "取整"; }
        }

        private NumberFunction _function = null;

        public NumberIntFunction()
        {

        }
        protected NumberIntFunction(NumberFunction[] args)
        {
            _function = args[0];
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            if (args.Length != 1)
            {
                throw new DataEngineException(this.Name + " 参数错误");
            }
            return new NumberIntFunction(args);
        }
        protected override float ComputeData()
        {
            float value = _function.GetData();
            // NaN is passed through unchanged instead of being cast to int.
            if (Single.IsNaN(value))
            {
                return value;
            }
            // Truncates toward zero, so 2.7 becomes 2 and -2.7 becomes -2; the int result is
            // widened back to float.
            return (int)value;
        }
        protected override void InnerResteData()
        {
            _function.ResetData();
        }

    }
}
