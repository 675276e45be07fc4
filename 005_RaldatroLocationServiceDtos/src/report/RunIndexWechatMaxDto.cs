using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Running index of a vehicle for the WeChat page: mileage and overspeed series, the speed limit and today's mileage and running minutes.
    /// </summary>
    public class RunIndexWechatMaxDto
    {
        public List<RunIndexData> mil { get; set; }
        public List<RunIndexData> chaoSu { get; set; }
        public double speedLimit { get; set; }
        public double todayMil { get; set; }
        public int elapsedTime { get; set; }
    }
}
