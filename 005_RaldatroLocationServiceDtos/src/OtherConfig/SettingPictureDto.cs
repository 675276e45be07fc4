using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.LocationService.Dtos.OtherConfig
{
    /// <summary>
    /// Result of storing an uploaded picture: the error code and the stored file name.
    /// </summary>
    public class SettingPictureDto
    {
        public ApiErrDto ErrorCode { get; set; }
        public string FileName { get; set; }
    }
}
