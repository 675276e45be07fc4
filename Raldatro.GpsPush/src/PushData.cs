namespace Raldatro.GpsPush
{
    /// <summary>
    /// 一条 APP 推送：发往设置 APP_PUSH_URL_APK 所指的推送服务
    /// </summary>
    public class PushData
    {
        /// <summary>接收方推送 Id，多个以逗号分隔(末项可为服务代码)</summary>
        public string key { get; set; }

        /// <summary>推送内容</summary>
        public string value { get; set; }

        /// <summary>离线时的提示内容</summary>
        public string OffStr { get; set; }

        /// <summary>提示音</summary>
        public string voice { get; set; }

        /// <summary>附带的用户信息</summary>
        public string userInfo { get; set; }
    }
}
