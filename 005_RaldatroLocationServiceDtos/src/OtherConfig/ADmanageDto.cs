using System;

namespace Raldatro.LocationService.Dtos.OtherConfig
{
    /// <summary>
    /// Advertisement as returned to the client: the AdvertisingManage fields copied by name, with times as Unix milliseconds and the full image address.
    /// </summary>
    public class ADmanageDto
    {
        public Guid Id { get; set; }
        public string ImageUrl { get; set; }
        public string Description { get; set; }
        public string ApplyName { get; set; }
        public int Type { get; set; }
        public string JumpUrl { get; set; }
        public int Second { get; set; }
        public int StartUp { get; set; }
        public long AddTimeUtc { get; set; }
        public long UpdataTimeUtc { get; set; }
        public string ImageUrlHttp { get; set; }
    }
}
