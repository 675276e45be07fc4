using System;

namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Running figures of one vehicle over one period that starts at SpecificTime: mileage in km, running time in seconds, overspeed and stop counts.
    /// </summary>
    public class OperationOverviewDto
    {
        public DateTime SpecificTime { get; set; }
        public double mil { get; set; }
        public double elapsedTime { get; set; }
        public int chaoSuCounts { get; set; }
        public int stopCount { get; set; }
    }
}
