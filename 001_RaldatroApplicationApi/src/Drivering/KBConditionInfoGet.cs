/*
 * Returns the result of KBallServerbll.KBConditionInfoGet for the request's macid as success data.
 * It reads nothing from the login session.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 获取GPS监控状态
    /// </summary>
    [VerifyAuth(false)]
    public class KBConditionInfoGet : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.KBConditionInfoGet;

        protected override object HandleRequest()
        {

            return Response.Success("", new KBallServerbll().KBConditionInfoGet(GetParameters("macid")));
        }
    }
}
