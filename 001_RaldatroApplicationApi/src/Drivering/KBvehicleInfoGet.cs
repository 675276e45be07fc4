/*
 * Returns the vehicle basics that KBallServerbll.KBvehicleInfoGet finds for the request's macid,
 * as success data. It does not consult the login session.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 车辆基础信息
    /// </summary>
    [VerifyAuth(false)]
    public class KBvehicleInfoGet : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.KBvehicleInfoGet;

        protected override object HandleRequest()
        {

            return Response.Success("", new KBallServerbll().KBvehicleInfoGet(GetParameters("macid")));
        }
    }
}
