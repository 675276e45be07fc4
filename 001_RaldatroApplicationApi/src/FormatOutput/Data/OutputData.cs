namespace Raldatro.Application.Api.FormatOutput.Data
{
    /// <summary>
    /// 列输出格式
    /// </summary>
    public class OutputData
    {
        /// <summary>
        /// 成功状态
        /// </summary>
        public string success { get; set; }
        /// <summary>
        /// 出错码
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 反馈描述
        /// </summary>
        public string errorDescribe { get; set; }

        /// <summary>
        /// 输出数据 
        /// </summary>
        public object data { get; set; }


        /// <summary>
        /// 构造返回数据实体
        /// </summary>
        /// <param name="success">是否成功</param>
        /// <param name="errorCode">错误码</param>
        /// <param name="errorDescribe">描述</param>
        /// <param name="data">数据</param>
        public OutputData(bool success, int errorCode, string errorDescribe, object data)
        {
            this.success = success ? "true" : "false";
            this.errorCode = errorCode.ToString() ?? "";
            this.errorDescribe = errorDescribe;
            this.data = data;
        }
    }
}
