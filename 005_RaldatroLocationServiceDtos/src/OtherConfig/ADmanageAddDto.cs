namespace Raldatro.LocationService.Dtos.OtherConfig
{
    /// <summary>
    /// Advertisement as posted by the client; copied by name onto AdvertisingManage.
    /// </summary>
    public class ADmanageAddDto
    {
        public string ImageUrl { get; set; }
        public string Description { get; set; }
        public string ApplyName { get; set; }
        public int Type { get; set; }
        public string JumpUrl { get; set; }
        public int Second { get; set; }
        public int StartUp { get; set; }
    }
}
