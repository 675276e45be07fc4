using System;

namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Running figures of one vehicle over one day that starts at SpecificTime (TimeOfDay in Unix milliseconds): mileage in km, running time in seconds, overspeed and stop counts and the mileage inside and outside the fences.
    /// </summary>
    public class OperationOverviewDto
    {
        public Guid userId { get; set; }
        public string fullName { get; set; }
        public DateTime SpecificTime { get; set; }
        public long TimeOfDay { get; set; }
        public double mil { get; set; }
        public double elapsedTime { get; set; }
        public int chaoSuCounts { get; set; }
        public int stopCount { get; set; }
        public double PFencIn { get; set; }
        public double PFencOuter { get; set; }
    }
}
