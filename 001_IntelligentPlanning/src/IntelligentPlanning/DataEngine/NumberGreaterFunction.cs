/*
 * Returns 1 when the first argument is strictly greater than every later one, otherwise 0.
 */
namespace IntelligentPlanning.DataEngine
{
    class NumberGreaterFunction : NumberFunction
    {
        public override string Name
        {
            get { return "大于"; }
        }

        private NumberFunction[] _functions = null;

        public NumberGreaterFunction()
        {

        }
        protected NumberGreaterFunction(NumberFunction[] args)
        {
            _functions = args;
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // Needs two or more arguments; fewer throws DataEngineException.
            if (args.Length < 2)
            {
                throw new DataEngineException(this.Name + " 参数错误");
            }
            return new NumberGreaterFunction(args);
        }
        protected override float ComputeData()
        {
            float value = _functions[0].GetData();
            for (int i = 1; i < _functions.Length; i++)
            {
                // The negated comparison makes a NaN on either side count as a failure, and equal
                // values fail too: 大于(5, 3, 4) is 1, 大于(5, 5) is 0. The loop stops at the first
                // failing argument.
                if (!(value > _functions[i].GetData()))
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
