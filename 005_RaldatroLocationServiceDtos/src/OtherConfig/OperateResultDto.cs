using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.LocationService.Dtos.OtherConfig
{
    /// <summary>
    /// Result of an admin operation: the error code and, on a failure, its description.
    /// </summary>
    public class OperateResultDto
    {
        public ApiErrDto ErrorCode { get; set; }
        public string ErrorDescribe { get; set; }
    }
}
