using System;

namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// 抵押点报警记录
    /// </summary>
    public class MortgagePointRecordDto
    {
        public string Macid { get; set; }
        public string Customer { get; set; }
        public string PledgeName { get; set; }
        public int AlertType { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public DateTime AlertTime { get; set; }
        public long UtcStamp { get; set; }
    }

    /// <summary>
    /// 子母机分离报警
    /// </summary>
    public class SubmachineAlarmDto
    {
        public string Macid { get; set; }
        public string Customer { get; set; }
        public string MacIds { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public DateTime AlertTime { get; set; }
        public long UtcStamp { get; set; }
    }

    /// <summary>
    /// 常驻点报警
    /// </summary>
    public class ResidentAlarmDto
    {
        public string Macid { get; set; }
        public string Customer { get; set; }
        public int ResidenceCount { get; set; }
        public int TimeoutTime { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public DateTime AlertTime { get; set; }
        public long UtcStamp { get; set; }
    }
}
