using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Mileage report of several devices with its totals.
    /// </summary>
    public class RepotDto
    {
        public List<Records> records { get; set; }
        public double sumMil { get; set; }
        public int sumSpeedLimitCounts { get; set; }
        public int sumStopCounts { get; set; }
    }
}
