using Raldatro.FastTransaction.Data;
namespace Raldatro.LocationService.Dtos.User4Sinfo
{
    /// <summary>
    /// Expiry dates are strings, while mileages are ints and default to 0 when unset.
    /// </summary>
    public class Brand4SetServerInfoDto
    {
        /// <summary>
        /// 劵到期时间
        /// </summary>
        public string LimitedTimeExp { get; set; }
        /// <summary>
        /// 保险到期时间
        /// </summary>
        public string SecureTimeExp { get; set; }
        /// <summary>
        /// 保养到期时间
        /// </summary>
        public string MaintainTimeExp { get; set; }
        /// <summary>
        /// 当前里程
        /// </summary>
        public int CurrentMill { get; set; }
        /// <summary>
        /// 保养到期里程
        /// </summary>
        public int MaintainMilExp { get; set; }
    }
}
