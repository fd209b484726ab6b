/*
 * Turns text expressions into trees of function objects and evaluates them. A static registry maps
 * each function name to a prototype instance. Parsing tries, in order, a numeric literal, a
 * variable reference, a named data model from existingNorms, and finally a call of the form
 * name(args), whose arguments are parsed recursively before the prototype's NewInstance builds the
 * real node. Every variable and call node is stored in existingFunctions under a normalised text
 * key, and a repeat of that key is returned as a NumberMapFunction over the first node. GetData
 * recomputes through ComputeData and caches the value in Data; ResetData sets it back to NaN and
 * lets the subclass reset its arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IntelligentPlanning.DataEngine
{
    /// <summary>
    /// 数值计算函数基类
    /// </summary>
    public abstract class NumberFunction
    {
        /// <summary>
        /// Prototypes keyed by Name, used here only as factories through NewInstance; for the
        /// subclasses shown, their argument fields stay null.
        /// </summary>
        private static Dictionary<string, NumberFunction> _functions;

        /// <summary>
        /// 数值函数名称
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// 函数的表达式
        /// </summary>
        public string Metadata { get; private set; }

        /// <summary>
        /// NaN until the first GetData, and again after each ResetData.
        /// </summary>
        private float _data = Single.NaN;

        /// <summary>
        /// 获取最近一次数值转换的结果，未计算时为NaN
        /// </summary>
        public float Data { get { return _data; } }


        /// <summary>
        /// 获取所有已注册的数值函数
        /// </summary>
        /// <returns></returns>
        public static List<NumberFunction> GetFunctions()
        {
            // Returns a new list, so callers can change it without touching the registry, but its
            // entries are the registered prototype objects themselves.
            return new List<NumberFunction>(_functions.Values);
        }

        /// <summary>
        /// 抽象方法
        /// </summary>
        /// <returns></returns>
        protected abstract float ComputeData();

        /// <summary>
        /// 以数值函数数组args的值作为参数创建当前实例的一个目的数值函数实例
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        protected abstract NumberFunction NewInstance(NumberFunction[] args);

        /// <summary>
        /// 重置Data
        /// </summary>
        protected abstract void InnerResteData();

        /// <summary>
        /// As a static constructor it runs before any static member is used, so the registry is
        /// filled before the first parse or RegisterFunction call.
        /// </summary>
        static NumberFunction()
        {
            _functions = new Dictionary<string, NumberFunction>();

            #region 注册数值函数

            //注册基础四则运算函数
            RegisterFunction(new NumberAdditionFunction());
            RegisterFunction(new NumberSubtractionFunction());
            RegisterFunction(new NumberMultiplicationFunction());
            RegisterFunction(new NumberDivisionFunction());
            RegisterFunction(new NumberModularFunction());


            // 注册基础数值函数
            RegisterFunction(new NumberIntFunction());//去除小数部分
            RegisterFunction(new NumberRoundFunction());//四舍五入
            RegisterFunction(new NumberAbsFunction());//绝对值
            RegisterFunction(new NumberMaxFunction());//最大值
            RegisterFunction(new NumberMinFunction());//最小值
            RegisterFunction(new NumberNoRepeateCountFunction());//不可重复次数
            RegisterFunction(new NumberSpanFunction());//跨度
            RegisterFunction(new NumberZhiHeFunction());//值合
            RegisterFunction(new NumberHSFunction());//合数
            RegisterFunction(new NumberLianhaoFunction());//连号
            RegisterFunction(new NumberShunziFunction());//顺子
            RegisterFunction(new NumberDaoshunFunction());//倒顺


            // 注册关系&复合函数 
            RegisterFunction(new NumberDuringFunction());//范围
            RegisterFunction(new NumberAndFunction());//并
            RegisterFunction(new NumberEqualFunction());//等于 
            RegisterFunction(new NumberGreaterEqualFunction());//大等于 
            RegisterFunction(new NumberGreaterFunction());//大于 
            RegisterFunction(new NumberInFunction());//在
            RegisterFunction(new NumberLessEqualFunction());//小等于 
            RegisterFunction(new NumberLessFunction());//小于 
            RegisterFunction(new NumberNotEqualFunction());//不等于 
            RegisterFunction(new NumberNotFunction());//非
            RegisterFunction(new NumberNotInFunction());//不在
            RegisterFunction(new NumberOrFunction());//或

            #endregion

        }

        /// <summary>
        /// 将数值函数注册到系统中
        /// </summary>
        /// <param name="function">数值函数</param>
        public static void RegisterFunction(NumberFunction function)
        {
            // Dictionary.Add throws ArgumentException if a function with the same Name is already
            // registered, so each added function needs a unique Name.
            _functions.Add(function.Name, function);
        }

        /// <summary>
        /// Indexes the variables by Name for lookup during parsing; two variables with the same
        /// Name make Dictionary.Add throw. Passing the same existingFunctions dictionary to several
        /// calls lets those expressions share nodes.
        /// </summary>
        public static NumberFunction CreateFunction(string metadata, DataVariable[] variables, Dictionary<string, string> existingNorms, Dictionary<string, NumberFunction> existingFunctions = null)
        {
            Dictionary<string, DataVariable> dictV = new Dictionary<string, DataVariable>(variables.Length);
            for (int i = 0; i < variables.Length; i++)
            {
                var v = variables[i];
                dictV.Add(v.Name, v);

            }
            return CreateFunction(metadata, dictV, existingNorms, existingFunctions);
        }

        private static NumberFunction CreateFunction(string metadata, Dictionary<string, DataVariable> variables, Dictionary<string, string> existingNorms, Dictionary<string, NumberFunction> existingFunctions = null)
        {
            // Created once at the top level and passed down through every recursive call, so the
            // sub-expressions of one expression share a single cache even when the caller passes
            // null.
            if (existingFunctions == null)
            {
                existingFunctions = new Dictionary<string, NumberFunction>();
            }

            // Each recursive call trims its own text, so spaces around arguments such as "相加( A ,
            // 1 )" do no harm.
            metadata = metadata.Trim();
            NumberFunction function = null;

            // The order of attempts matters: a literal is tried before everything else and a
            // variable name before a data model with the same key. Only text that matches none of
            // them is parsed as a function call, and that step throws if the text is not one.
            function = TryGetNumberConstFunction(metadata);
            if (function != null)
            {
                return function;
            }
            else
            {
                function = TryGetNumberVariableFunction(metadata, variables, existingFunctions);
                if (function != null)
                {
                    return function;
                }
                else
                {
                    function = TryGetNormVariableFunction(metadata, variables, existingNorms, existingFunctions);
                    if (function != null)
                    {
                        return function;
                    }
                    else
                    {
                        function = TryGetCommonNumberFunction(metadata, variables, existingNorms, existingFunctions);
                        return function;
                    }
                }
            }
        }

        /// <summary>
        /// 尝试将元数据解析为数值常量
        /// </summary>
        /// <param name="metadata"></param>
        private static NumberFunction TryGetNumberConstFunction(string metadata)
        {
            float value;
            if (Single.TryParse(metadata, out value))
            {
                // Metadata is the parsed value's own text, so "007" is recorded as "7". Literals
                // are not put in existingFunctions, so each occurrence gets its own instance.
                return new NumberConstFunction(value) { Metadata = value.ToString() };
            }
            return null;
        }

        /// <summary>
        /// 尝试将元数据解析为变量或矩阵变量
        /// </summary>
        /// <param name="metadata"></param>
        private static NumberFunction TryGetNumberVariableFunction(string metadata, Dictionary<string, DataVariable> variables, Dictionary<string, NumberFunction> existingFunctions)
        {
            // A name with no brackets is a plain variable keyed at offset [0,0], so "A" and
            // "A[0,0]" share one node.
            int lb = metadata.IndexOf("[");
            if (lb == -1)
            {//普通变量

                // 是一个变量名
                if (variables.ContainsKey(metadata))
                {


                    var keyStr = metadata + "[0,0]";
                    if (existingFunctions.ContainsKey(keyStr))
                    {
                        var mf = existingFunctions[keyStr];
                        return new NumberMapFunction(mf) { Metadata = keyStr };
                    }
                    else
                    {
                        var nf = new NumberVariableFunction(variables[metadata], 0, 0) { Metadata = keyStr };
                        existingFunctions.Add(keyStr, nf);
                        return nf;
                    }
                }


            }
            else
            {
                //矩阵变量
                //查找右中括号
                int rb = metadata.IndexOf("]");
                // A '[' with no ']' anywhere is reported as an error at once, even when it sits
                // inside what would be a function call.
                if (rb == -1)
                {
                    throw new DataEngineException("错误元数据，缺少右中括号 \"]\" ：" + metadata);
                }

                if (rb != metadata.Length - 1)
                {
                    // Text such as 最大值(A[1],B) contains a ']' that does not end the string;
                    // returning null lets it fall through to the function-call parser instead of
                    // being read as a variable.
                    return default(NumberFunction);
                }

                //查找逗号
                int comma = metadata.IndexOf(",");
                int yIndex = 0, xIndex = 0;

                // With a single index the number is read as the second (x) index and the first
                // stays 0, so "A[3]" becomes key "A[0,3]", while "A[1,2]" gives yIndex 1 and
                // xIndex 2. Non-integer indices return null, and the text moves on to the later
                // parsers.
                if (comma == -1)
                {
                    yIndex = 0;
                    comma = lb;
                }
                else if (!Int32.TryParse(metadata.Substring(lb + 1, comma - lb - 1), out yIndex))
                {
                    return default(NumberFunction);
                }

                if (!Int32.TryParse(metadata.Substring(comma + 1, rb - comma - 1), out xIndex))
                {
                    return default(NumberFunction);
                }

                // The variable name is everything before the first '['; an unknown name ends at
                // the final return null.
                string name = metadata.Substring(0, lb);
                if (variables.ContainsKey(name))
                {
                    // The key is rebuilt from the parsed numbers, so spacing or leading zeros in
                    // the source, as in "A[ 01,2]", collapse into the one key "A[1,2]".
                    var keyStr = new StringBuilder().Append(name).Append("[").Append(yIndex).Append(",").Append(xIndex).Append("]").ToString();

                    // A repeat of the same key is not rebuilt; the first node is wrapped in a
                    // NumberMapFunction carrying the same Metadata.
                    if (existingFunctions.ContainsKey(keyStr))
                    {
                        var mf = existingFunctions[keyStr];
                        return new NumberMapFunction(mf) { Metadata = keyStr };
                    }
                    else
                    {
                        var nf = new NumberVariableFunction(variables[name], yIndex, xIndex) { Metadata = keyStr };
                        existingFunctions.Add(keyStr, nf);
                        return nf;
                    }
                }
            }

            return default(NumberFunction);
        }

        /// <summary>
        /// 连接数据计算结果和数据模型
        /// </summary>
        /// <param name="metadata"></param>
        private static NumberFunction TryGetNormVariableFunction(string metadata, Dictionary<string, DataVariable> variables, Dictionary<string, string> existingNorms, Dictionary<string, NumberFunction> existingFunctions)
        {
            // Data models are matched by exact key after trimming. When one matches, its stored
            // expression text is parsed in place of the name with the same caches, so the result's
            // Metadata is the expanded expression and not the model name.
            if (existingNorms == null)
            {
                return null;
            }
            foreach (var item in existingNorms)
            {
                if (item.Key == metadata)
                {
                    return CreateFunction(item.Value, variables, existingNorms, existingFunctions);
                }
            }
            return null;
        }




        private static NumberFunction TryGetCommonNumberFunction(string metadata, Dictionary<string, DataVariable> variables, Dictionary<string, string> existingNorms, Dictionary<string, NumberFunction> existingFunctions)
        {

            // The first '(' ends the name and the text must end with ')'. The name must be
            // followed directly by '(', because a space before it becomes part of the name and
            // fails the registry lookup.
            int lb = metadata.IndexOf("(");
            if (lb == -1)
            {
                throw new DataEngineException("未知元数据：" + metadata);
            }
            if (!metadata.EndsWith(")"))
            {
                throw new DataEngineException("错误元数据，缺少右括号 \")\" ：" + metadata);
            }
            string functionName = metadata.Substring(0, lb);
            if (!_functions.ContainsKey(functionName))
            {
                throw new DataEngineException("未知函数\"" + functionName + "\"：" + metadata);
            }

            // Takes everything between the first '(' and the final ')', so nested calls stay whole
            // for ParseParameters to split.
            string parameters = metadata.Substring(lb + 1, metadata.Length - lb - 2).Trim();
            try
            {
                string[] strParams = ParseParameters(parameters);
                NumberFunction[] functionParams = new NumberFunction[strParams.Length];
                var sb_params = new StringBuilder();
                for (int i = 0; i < strParams.Length; i++)
                {
                    // Arguments are built before their parent, depth first, so their normalised
                    // Metadata is known when the parent key is formed; a DataEngineException
                    // raised inside them is caught below.
                    functionParams[i] = CreateFunction(strParams[i], variables, existingNorms, existingFunctions);
                    sb_params.Append(functionParams[i].Metadata);
                    sb_params.Append(" , ");


                }
                if (sb_params.Length > 0)
                {
                    // Drops the last " , " separator, which is three characters long.
                    sb_params.Remove(sb_params.Length - 3, 3);
                }

                // Example: 相加(A, 1) gives the arguments A[0,0] and 1 and the key "相加( A[0,0] , 1
                // )"; an identical call anywhere under the same cache reuses this node.
                string keyStr = functionName + "( " + sb_params.ToString() + " )";

                if (existingFunctions.ContainsKey(keyStr))
                {
                    var mf = existingFunctions[keyStr];
                    return new NumberMapFunction(mf) { Metadata = keyStr };
                }
                else
                {
                    // The registered prototype builds the real node; a wrong argument count raises
                    // DataEngineException in NewInstance, which the catch below annotates.
                    var nf = _functions[functionName].NewInstance(functionParams);
                    existingFunctions.Add(keyStr, nf);
                    nf.Metadata = keyStr;
                    return nf;
                }



            }
            catch (DataEngineException e)
            {
                // Each enclosing call level adds its own function name and text before rethrowing,
                // so an error in a nested argument carries context from every level above it.
                e.PushErrorInfo("\"" + functionName + "\"函数的参数错误：" + metadata);
                throw e;
            }
        }

        /// <summary>
        /// Splits on commas only at parenthesis and bracket depth 0, so "a,f(b,c)" becomes "a" and "f(b,c)".
        /// Brackets are tracked too; a comma inside [] does not split.
        /// </summary>
        private static string[] ParseParameters(string ParameterString)
        {
            ParameterString = ParameterString.Trim();
            // Nesting depth is shared by both bracket kinds, so '(' and '[' each raise it and ')'
            // and ']' each lower it.
            int ganhao = 0;
            int start = 0;
            int index = -1, length = 0;

            List<string> list = new List<string>();

            foreach (var ch in ParameterString)
            {
                index++;
                length++;
                if (ch == '(' || ch == '[')
                {
                    ganhao++;
                }
                else if (ch == ')' || ch == ']')
                {
                    ganhao--;
                }
                else if (ch == ',')
                {
                    if (ganhao == 0)
                    {
                        // length includes the comma just read, hence length - 1; the next segment
                        // starts right after the comma.
                        list.Add(ParameterString.Substring(start, length - 1));
                        length = 0;
                        start = index + 1;
                    }
                }

                // The last segment is added when the final character is reached, so a trailing
                // comma yields an empty last segment: "a," gives "a" and "". Segments keep their
                // surrounding spaces, which CreateFunction trims later.
                if (index == ParameterString.Length - 1)
                {
                    list.Add(ParameterString.Substring(start, length));
                    length = 0;
                    start = 0;
                }
            }
            // Reached only for an empty string, which becomes one empty argument rather than none.
            if (list.Count == 0)
            {
                list.Add(ParameterString);
            }
            return list.ToArray();
        }

        /// <summary>
        /// 调用该方法将开始计算，无论是第一次还是否，都会引发数据的重新计算，以获得数值转换的结果
        /// </summary>
        /// <returns></returns>
        public float GetData()
        {
            // Always recomputes through the subclass, which in turn calls GetData on its
            // arguments; the stored value is only what Data reports afterwards.
            _data = ComputeData();
            return _data;
        }


        /// <summary>
        /// 重置计算结果
        /// </summary>
        public void ResetData()
        {
            // Clears this node first, then lets the subclass reset its arguments, so one call
            // clears a whole tree.
            _data = Single.NaN;
            InnerResteData();
        }

        public override string ToString()
        {
            return this.Name;
        }
    }
}
