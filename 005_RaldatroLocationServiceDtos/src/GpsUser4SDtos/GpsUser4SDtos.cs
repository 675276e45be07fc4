/*
 * Property bags with no logic: GpsUser4SDto pairs a macid and plate number with two optional
 * timestamps, and GpsWarningTelNumberDto holds six phone-number strings.
 */
using System;

namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    public class GpsUser4SDto
    {
        public string macid { get; set; }

        /// <summary>
        /// Nullable, so a null means no value was set.
        /// </summary>
        public DateTime? atime { set; get; }

        public DateTime? itime { set; get; }

        public string platenumber { get; set; }
    }

    /// <summary>
    /// 设备预警专用电话
    /// </summary>
    public class GpsWarningTelNumberDto
    {
        public string factoryPhone { get; set; }
        public string FirePhone { get; set; }
        public string safetyPhone { get; set; }
        public string ctel { get; set; }
        public string sorttel { get; set; }
        public string linktel { get; set; }
    }
}
