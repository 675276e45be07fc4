namespace Raldatro.GpsModel.VerifyMessage
{
    /// <summary>
    /// 校验短信实体
    /// </summary>
    public class VerifyMessage
    {
        /// <summary>
        /// 手机号
        /// </summary>
        public string TelNumber { get; set; }

        /// <summary>
        /// 验证码
        /// </summary>
        public string MessageCode { get; set; }
    }
}
