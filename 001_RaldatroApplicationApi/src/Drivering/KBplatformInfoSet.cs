/*
 * Saves platform settings for the logged-in user by binding the request to a KBplatformInfoDto and
 * passing it, with the session user id, to KBallServerbll.KBplatformInfoSet.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 设置合作商操作接口
    /// </summary>
    [VerifyAuth(true)]
    public class KBplatformInfoSet : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.KBplatformInfoSet;

        protected override object HandleRequest()
        {
            var data = GetParameters<KBplatformInfoDto>();
            ApiErrDto info = new KBallServerbll().KBplatformInfoSet(LogingSession.id, data);
            // Any result other than ApiErrDto.成功 is returned as a failure carrying that numeric
            // value.
            if (info == ApiErrDto.成功) return Response.Success("");
            return Response.Fail("", (int)info);
        }
    }
}
