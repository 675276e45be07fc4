namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// IsVehicleUser uses 1 for yes and 2 for no, so the default 0 means it was never set. Expiry
    /// times are longs, but MaintainMilExp is an int mileage.
    /// </summary>
    public class ACBHomeInfoDto
    {
        /// <summary>
        /// 行驶里程
        /// </summary>
        public int CurrentMill { get; set; }
        /// <summary>
        /// 服务到期时间
        /// </summary>
        public long Blockdate { get; set; }
        /// <summary>
        /// 工单联系方式(理赔，救援电话)
        /// </summary>
        public string OrderTel { get; set; }
        /// <summary>
        /// 保险到期时间
        /// </summary>
        public long VoiExpiration { get; set; }
        /// <summary>
        /// 年检到期时间
        /// </summary>
        public long LimitedTimeExp { get; set; }
        /// <summary>
        /// 保养到期时间
        /// </summary>
        public int MaintainMilExp { get; set; }
        /// <summary>
        /// 车险日期
        /// </summary>
        public long SecureTimeExp { get; set; }
        /// <summary>
        /// 当前用户是否为车辆用户（1 是  2  不是）
        /// </summary>
        public int IsVehicleUser { get; set; }
    }
}
