using System;

namespace Raldatro.LocationService.Dtos.AlarmDtos
{
    /// <summary>
    /// Real-time alarm of a device; times as stored with the alarm, jingdu/weidu the longitude/latitude.
    /// </summary>
    public class RealTimeAlarmInfoDto
    {
        public Guid id { get; set; }
        public Guid user_id { get; set; }
        public string macid { get; set; }
        public string user_name { get; set; }
        public string macname { get; set; }
        public int type_id { get; set; }
        public int classifyDescribe { get; set; }
        public int course { get; set; }
        public double jingdu { get; set; }
        public double weidu { get; set; }
        public long send_time { get; set; }
        public long gps_time { get; set; }
        public string speed { get; set; }
        public int status { get; set; }
        public string gps_status { get; set; }
    }
}
