/*
 * Returns 1 when the first argument is less than or equal to every later one, otherwise 0.
 */
namespace IntelligentPlanning.DataEngine
{
    class NumberLessEqualFunction : NumberFunction
    {
        public override string Name
        {
            get { return "小等于"; }
        }

        private NumberFunction[] _functions = null;

        public NumberLessEqualFunction()
        {

        }
        protected NumberLessEqualFunction(NumberFunction[] args)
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
            return new NumberLessEqualFunction(args);
        }
        protected override float ComputeData()
        {
            float value = _functions[0].GetData();
            for (int i = 1; i < _functions.Length; i++)
            {
                // The negated <= makes a NaN on either side fail and yield 0. Every later argument
                // is compared with the first and the loop stops at the first failure: 小等于(3, 3, 8)
                // is 1, 小等于(3, 2, 8) is 0.
                if (!(value <= _functions[i].GetData()))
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
