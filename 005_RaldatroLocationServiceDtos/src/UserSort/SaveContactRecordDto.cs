namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// Only title and macid are marked required. The int codes infoType and noticeType default to 0
    /// when omitted, so 0 must be handled as a real value.
    /// </summary>
    public class SaveContactRecordDto
    {
        /// <summary>
        /// 告警标题，必填
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public string textContext { get; set; }
        /// <summary>
        /// 设备编号，必填
        /// </summary>
        public string macid { get; set; }
        /// <summary>
        /// 联系类型
        /// </summary>
        public int infoType { get; set; }
        /// <summary>
        /// 告警接警类型
        /// </summary>
        public int noticeType { get; set; }
        /// <summary>
        /// 联系号码
        /// </summary>
        public string infoNum { get; set; }
        /// <summary>
        /// 联系反馈
        /// </summary>
        public string callback { get; set; }
    }
}
