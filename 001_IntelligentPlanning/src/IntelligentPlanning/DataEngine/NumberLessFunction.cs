/*
 * Returns 1 when the first argument is strictly less than every later one, otherwise 0.
 */
namespace IntelligentPlanning.DataEngine
{
    class NumberLessFunction : NumberFunction
    {
        public override string Name
        {
            get { return "小于"; }
        }

        private NumberFunction[] _functions = null;

        public NumberLessFunction()
        {

        }
        protected NumberLessFunction(NumberFunction[] args)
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
            return new NumberLessFunction(args);
        }
        protected override float ComputeData()
        {

            float value = _functions[0].GetData();
            for (int i = 1; i < _functions.Length; i++)
            {
                // The negated < makes a NaN count as a failure, and equal values fail too: 小于(2,
                // 5, 3) is 1, 小于(2, 2) is 0. The loop stops at the first failing argument.
                if (!(value < _functions[i].GetData()))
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
