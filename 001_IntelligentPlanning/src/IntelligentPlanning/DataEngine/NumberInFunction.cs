/*
 * Returns 1 if the first argument equals any of the later ones, otherwise 0.
 */
namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 表达式1在表达式2和表达式3...中
    /// </summary>
    class NumberInFunction : NumberFunction
    {
        public override string Name
        {
            get { return "在"; }
        }

        private NumberFunction[] _functions = null;

        public NumberInFunction()
        {

        }
        protected NumberInFunction(NumberFunction[] args)
        {
            _functions = args;
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // At least a value and one candidate are required; fewer throws DataEngineException.
            if (args.Length < 2)
            {
                throw new DataEngineException(this.Name + " 参数错误");
            }
            return new NumberInFunction(args);
        }
        protected override float ComputeData()
        {

            float value = _functions[0].GetData();
            for (int i = 1; i < _functions.Length; i++)
            {
                // Uses exact float equality. The first match returns at once, so later candidates
                // are not evaluated, and a NaN value never matches: 在(3, 1, 3, 5) is 1 and 在(4, 1,
                // 3, 5) is 0.
                if (value == _functions[i].GetData())
                {
                    return 1;
                }
            }


            return 0;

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
