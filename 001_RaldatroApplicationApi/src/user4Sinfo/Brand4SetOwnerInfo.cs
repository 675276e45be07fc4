/*
 * Binds the request to a Brand4SetOwnerInfoDto, reads the VIN separately, and passes both to
 * Brand4SServerBll.SetOwnerInfo.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 设置车主信息
    /// </summary>
    [VerifyAuth(true)]
    public class Brand4SetOwnerInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.Brand4SetOwnerInfo; }
        }

        protected override object HandleRequest()
        {
            var dto = GetParameters<Brand4SetOwnerInfoDto>();
            var VINNumber = GetParameters("VINNumber");
            var success = new Brand4SServerBll().SetOwnerInfo(dto, VINNumber);
            // The result is cast to int and always sent as a success response. Callers must read
            // the returned number to tell one outcome from another.
            return Response.Success((int)success);

        }
    }
}
