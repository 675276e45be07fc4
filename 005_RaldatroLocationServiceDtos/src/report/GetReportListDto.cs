using System;

namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Route alarm (offset or speed limit) of a device.
    /// </summary>
    public class GetReportListDto
    {
        public Guid Id { get; set; }
        public string Account { get; set; }
        public string TagName { get; set; }
        public string LinePlanName { get; set; }
        public string AlarmType { get; set; }
        public double Speed { get; set; }
        public string Dwtime { get; set; }
        public double Lon { get; set; }
        public double Lat { get; set; }
    }
}
