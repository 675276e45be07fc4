/*
 * Commits a safety file form, bound from the request as SafetyFileDto, through
 * SafetyFileBll.MadetailedCommit under VerifyAuth(false).
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using System.Web;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(false)]
    public class SafetyFile : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SafetyFile; }
        }
        protected override object HandleRequest()
        {
            LocationService.Dtos.SafetyFileDto reqille = this.GetParameters<LocationService.Dtos.SafetyFileDto> ();
            var result = new SafetyFileBll().MadetailedCommit(reqille);
            // Only 请求失败 counts as failure (500). Every other ApiErrDto value, not just 成功,
            // produces a success response.
            if (result == LocationService.Dtos.ErrEnumDto.ApiErrDto.请求失败) return Raldatro.Application.Api.Response.Fail("", 500);
            else return Raldatro.Application.Api.Response.Success("");
        }
    }
}
