/*
 * Sums two or more arguments from left to right; because this is float arithmetic, a single NaN
 * argument makes the whole sum NaN.
 */
namespace IntelligentPlanning.DataEngine
{
    class NumberAdditionFunction : NumberFunction
    {
        public override string Name
        {
            get { return "相加"; }
        }

        private NumberFunction[] _functions = null;
        public NumberAdditionFunction()
        {

        }
        protected NumberAdditionFunction(NumberFunction[] args)
        {
            _functions = args;
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // Fewer than two arguments throws DataEngineException.
            if (args.Length < 2)
            {
                throw new DataEngineException(this.Name + " 参数错误");
            }
            return new NumberAdditionFunction(args);
        }
        protected override float ComputeData()
        {
            // Starts at 0 and adds each argument in order, so 相加(1, 2.5, -4) gives -0.5.
            float result = 0;
            foreach (var f in _functions)
            {
                result += f.GetData();
            }
            return result;
        }
        /// <summary>
        /// Resets every argument so none keeps its result from the previous row.
        /// </summary>
        protected override void InnerResteData()
        {
            foreach (var f in _functions)
            {
                f.ResetData();
            }
        }
    }
}
