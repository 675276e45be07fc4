/*
 * Holds one summary row for a device: its macid, the iTime and aTime strings, a fraction string,
 * and wash and wax counts as ints.
 */
namespace Raldatro.LocationService.Dtos.CarHardWare
{
    /// <summary>
    /// 获取指定时间内洗车打蜡评分汇总
    /// </summary>
    public class GetCarHardWaresDto
    {

        /// <summary>
        /// 设备id
        /// </summary>
        public string macid { get; set; }
       
        public string iTime { get; set; }

        public string aTime { get; set; }

        public string fraction { get; set; }

        public int carWashNumber { get; set; }

        public int WaxingNumber { get; set; }
    }
}
