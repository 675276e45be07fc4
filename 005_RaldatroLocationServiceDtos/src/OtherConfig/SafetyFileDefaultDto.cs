namespace Raldatro.LocationService.Dtos.OtherConfig
{
    /// <summary>
    /// Row of the safety-file list: the SafetyFile fields as text, UserId the owner's name and AdditionTime in China time.
    /// </summary>
    public class SafetyFileDefaultDto
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string Phone { get; set; }
        public string CarType { get; set; }
        public string CarBrand { get; set; }
        public string PlateNumber { get; set; }
        public string MacId { get; set; }
        public string FrameNumber { get; set; }
        public string MotorNo { get; set; }
        public string CarColor { get; set; }
        public string TimeBuying { get; set; }
        public string IDNumber { get; set; }
        public string Address { get; set; }
        public string DetailedAddress { get; set; }
        public string FilingTime { get; set; }
        public string InstallationPersonnel { get; set; }
        public string Remarks { get; set; }
        public string AdditionTime { get; set; }
    }
}
