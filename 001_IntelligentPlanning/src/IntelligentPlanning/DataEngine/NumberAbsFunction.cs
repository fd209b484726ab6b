/*
 * Returns the absolute value of its single argument; a NaN argument stays NaN.
 */
using System;

namespace IntelligentPlanning.DataEngine
{
    class NumberAbsFunction : NumberFunction
    {
        public override string Name
        {
            get { return "绝对值"; }
        }

        private NumberFunction _function = null;

        public NumberAbsFunction()
        {

        }
        protected NumberAbsFunction(NumberFunction[] args)
        {
            _function = args[0];
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // Exactly one argument is accepted and any other count throws DataEngineException, so
            // the constructor can read args[0] without a check.
            if (args.Length != 1)
            {
                throw new DataEngineException(this.Name + " 参数错误");
            }
            return new NumberAbsFunction(args);
        }
        protected override float ComputeData()
        {
            return Math.Abs(_function.GetData());
        }
        /// <summary>
        /// Resets the wrapped argument so its cached result is cleared too.
        /// </summary>
        protected override void InnerResteData()
        {
            _function.ResetData();
        }

    }
}
