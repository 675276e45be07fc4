/*
 * Adds a customer record by binding the request body to a KBcustomerInfoDto and handing it, with
 * the logged-in user's id, to KBallServerbll.KBcustomerInfoAdd.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 添加二级合作商接口
    /// </summary>
    [VerifyAuth(true)]
    public class KBcustomerInfoAdd : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.KBcustomerInfoAdd;

        protected override object HandleRequest()
        {
            var data = GetParameters<KBcustomerInfoDto>();

            ApiErrDto info = new KBallServerbll().KBcustomerInfoAdd(LogingSession.id, data);
            // Only ApiErrDto.成功 counts as success; any other value is returned as the numeric
            // failure code.
            if (info == ApiErrDto.成功) return Response.Success("");
            return Response.Fail("", (int)info);
        }
    }
}
