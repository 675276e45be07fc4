namespace Raldatro.LocationService.Dtos.OtherConfig
{
    /// <summary>
    /// Answer to an app version check: isLastest 1 when a newer version exists, with its download and share links.
    /// </summary>
    public class GeLastestAndDownloadUrlDto
    {
        public int isLastest { get; set; }
        public string downloadUrl { get; set; }
        public string shareLink { get; set; }
        public string shareQcode { get; set; }
        public string command_downloadUrl { get; set; }
    }
}
