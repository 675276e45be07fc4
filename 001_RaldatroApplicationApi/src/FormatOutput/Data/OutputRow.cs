namespace Raldatro.Application.Api.FormatOutput.Data
{
    /// <summary>
    /// 行输出格式
    /// </summary>
    public class OutputRow
    {
        /// <summary>
        /// 成功状态
        /// </summary>
        public string success { get; set; }
        /// <summary>
        /// 反馈码
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 反馈描述
        /// </summary>
        public string errorDescribe { get; set; }

        /// <summary>
        /// 输出数据
        /// </summary>
        public object rows { get; set; }



        /// <summary>
        /// 构造返回行数据
        /// </summary>
        /// <param name="success">成功状态</param>
        /// <param name="errorCode">反馈码</param>
        /// <param name="errorDescribe">反馈描述</param>
        /// <param name="data">输出数据</param>
        public OutputRow(bool success, int errorCode, string errorDescribe, object data)
        {
            this.success = success ? "true" : "false";
            this.errorCode = errorCode.ToString() ?? "";
            this.errorDescribe = errorDescribe;
            this.rows = data;
        }
    }
}
