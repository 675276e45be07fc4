namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// 违章信息
    /// </summary>
    public class GetIllegalDto
    {
        /// <summary>
        /// 车牌
        /// </summary>
        public string lsnum { set; get; }
        /// <summary>
        /// EngineNo
        /// </summary>
        public string engineno { set; get; }
        /// <summary>
        /// 车架号
        /// </summary>
        public string frameno { set; get; }
    } 
}
