namespace Raldatro.LocationService.Dtos.OtherConfig
{
    /// <summary>
    /// Maintenance reminders of a vehicle, as text.
    /// </summary>
    public class GetInfoListDto
    {
        public string nextMantanceMil { get; set; }
        public string insurance { get; set; }
        public string annual { get; set; }
        public string tireReplace { get; set; }
        public string brakeReplace { get; set; }
        public string oilReplace { get; set; }
        public string stel { get; set; }
    }
}
