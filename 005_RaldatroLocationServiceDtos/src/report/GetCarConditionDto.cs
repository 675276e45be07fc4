namespace Raldatro.LocationService.Dtos.report
{
    /// <summary>
    /// Car condition (OBD readings P1..P19) at StateTime (Unix milliseconds), as text.
    /// </summary>
    public class GetCarConditionDto
    {
        public int NumberId { get; set; }
        public long StateTime { get; set; }
        public string P1 { get; set; }
        public string P2 { get; set; }
        public string P3 { get; set; }
        public string P4 { get; set; }
        public string P5 { get; set; }
        public string P6 { get; set; }
        public string P9 { get; set; }
        public string P10 { get; set; }
        public string P11 { get; set; }
        public string P12 { get; set; }
        public string P13 { get; set; }
        public string P18 { get; set; }
        public string P19 { get; set; }
    }
}
