namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// One point of a running-index chart: the period start in Unix milliseconds and its value.
    /// </summary>
    public class RunIndexData
    {
        public long date { get; set; }
        public double value { get; set; }
    }
}
