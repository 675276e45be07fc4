namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    public class getLCBUserInfoDto
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 车牌
        /// </summary>
        public string platenumber { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        public string linktel { get; set; }
        /// <summary>
        /// 开关2miss      3移动侦测
        /// </summary>
        public string switchStatus { get; set; }
        /// <summary>
        /// 是否认证 1认证 0未认证
        /// </summary>
        public string IsVerifyPhone { get; set; }
        /// <summary>
        /// 1消息推送，0关闭
        /// </summary>
        public string IsMessage { get; set; }/// <summary>
        /// 1打开手机匿名，0关闭
        /// </summary>
        public string IsOpenPhone { get; set; }
        /// <summary>
        /// APP匿名拨打真实号码
        /// </summary>
        public string PhoneNumber { get; set; }
        /// <summary>
        /// 余额
        /// </summary>
        public string Balances { get; set; }
        /// <summary>
        /// 推送消息提示
        /// </summary>
        public int NumberPrivate { get; set; }
    }
}
