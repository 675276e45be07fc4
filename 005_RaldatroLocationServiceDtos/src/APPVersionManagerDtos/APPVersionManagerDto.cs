using System;

namespace Raldatro.LocationService.Dtos.APPVersionManagerDtos
{
    /// <summary>
    /// App version entry; copied by name to and from APP_Version_Manager.
    /// </summary>
    public class APPVersionManagerDto
    {
        public Guid Id { get; set; }
        public string AppName { get; set; }
        public string Platform { get; set; }
        public string Version { get; set; }
        public string Description { get; set; }
        public string DownloadUrl { get; set; }
        public DateTime UpdateTime { get; set; }
        public string ShareLink { get; set; }
        public string ShareQcode { get; set; }
        public string CmdFileUrl { get; set; }
    }
}
