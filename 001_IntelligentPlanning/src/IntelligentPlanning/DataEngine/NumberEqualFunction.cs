/*
 * Returns 1 when every later argument equals the first, otherwise 0.
 */
namespace IntelligentPlanning.DataEngine
{
    class NumberEqualFunction : NumberFunction
    {
        public override string Name
        {
            get { return "等于"; }
        }

        private NumberFunction[] _functions = null;

        public NumberEqualFunction()
        {

        }
        protected NumberEqualFunction(NumberFunction[] args)
        {
            _functions = args;
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // Needs at least two arguments; fewer throws DataEngineException.
            if (args.Length < 2)
            {
                throw new DataEngineException(this.Name + " 参数错误");
            }
            return new NumberEqualFunction(args);
        }
        protected override float ComputeData()
        {
            // Each argument is compared with the first, not with its neighbour, and the loop stops
            // at the first mismatch. NaN never equals anything, so a NaN anywhere gives 0: 等于(2,
            // 2, 2) is 1 and 等于(2, 2, 3) is 0.
            float value = _functions[0].GetData();
            for (int i = 1; i < _functions.Length; i++)
            {
                if (value != _functions[i].GetData())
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
