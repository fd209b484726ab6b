namespace IntelligentPlanning.CP.app
{
    /// <summary>
    /// 带返回结果类的对象
    /// </summary>
    public class ObjectResult
    {
        /// <summary>
        /// 返回结果
        /// </summary>
        public int Result { get; set; }
        /// <summary>
        /// 返回的备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 返回的值
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="result">返回结果 0：错误；1：正确；2：警告；n：自定义</param>
        /// <param name="data">返回的数据</param>
        /// <param name="remarks">返回的备注</param>
        public ObjectResult(int result = 0, object data = null, string remarks = null)
        {
            // By the constructor's convention, 0 means error, 1 success and 2 warning; higher
            // values are custom.
            Result = result;
            Data = data;
            Remarks = remarks;
        }
    }
}
