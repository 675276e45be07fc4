namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// Each bool reports whether a command was sent and pairs with a describe string holding the
    /// message to show; Sim carries the card number.
    /// </summary>
    public class AddDeviceForCYHDto
    {
        /// <summary>
        /// 是否有申请或请求
        /// </summary>
        public bool IsRequest { set; get; }

        /// <summary>
        /// 设备添加指令发送
        /// </summary>
        public bool AddDevice { set; get; }
        /// <summary>
        /// 返回提示信息
        /// </summary>
        public string AddDeviceDescribe { set; get; }

        /// <summary>
        /// 二维码添加指令发送
        /// </summary>
        public bool AddQRcode { set; get; }
        /// <summary>
        /// 返回提示信息
        /// </summary>
        public string AddQRcodeDescribe { set; get; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string Sim { set; get; }
    }
}
