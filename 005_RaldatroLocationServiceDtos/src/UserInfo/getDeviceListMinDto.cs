using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// Short device row of a device list; times are Unix milliseconds.
    /// </summary>
    public class getDeviceListMinDto
    {
        public string objectid { get; set; }
        public string platenumber { get; set; }
        public string fullName { get; set; }
        public string macid { get; set; }
        public DateTime blockdate { get; set; }
        public string offline { get; set; }
        public string speed { get; set; }
        public long updtime { get; set; }
        public string defenceStatus { get; set; }
        public long gpstime { get; set; }
        public string sim { get; set; }
        public long server_time { get; set; }
    }
}
