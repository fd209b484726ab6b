/*
 * Counts adjacent argument pairs, in the order given, where the earlier value is exactly 1 larger
 * than the next.
 */
namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 计算有几个相邻数值是依次递减1的
    /// </summary>
    class NumberDaoshunFunction : NumberFunction
    {
        public override string Name
        {
            get { return "倒顺"; }
        }

        private NumberFunction[] _functions = null;

        public NumberDaoshunFunction()
        {

        }
        protected NumberDaoshunFunction(NumberFunction[] args)
        {
            _functions = args;
        }

        protected override NumberFunction NewInstance(NumberFunction[] args)
        {
            // At least two arguments are needed to form a pair; fewer throws DataEngineException.
            if (args.Length < 2)
            {
                throw new DataEngineException(this.Name + " 参数错误");
            }
            return new NumberDaoshunFunction(args);
        }
        protected override float ComputeData()
        {
            // Stays null until the first argument is read, so the first value is only remembered
            // and not compared.
            float? lastValue = null;
            int nos = 0;

            foreach (var f in _functions)
            {
                float value = f.GetData();
                if (lastValue != null)
                {
                    // Uses exact float comparison and no sorting: 倒顺(5, 4, 3, 7) gives 2 from 5→4
                    // and 4→3, while 倒顺(3, 4, 5) gives 0; a NaN never matches.
                    if (lastValue.Value - value == 1)
                    {
                        nos++;
                    }
                }
                lastValue = value;

            }
            return nos;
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
