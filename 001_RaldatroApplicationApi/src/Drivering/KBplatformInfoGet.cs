/*
 * Returns the platform information that KBallServerbll.KBplatformInfoGet holds for the logged-in
 * user's id, as success data. It reads no request parameters.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 获取合作商接口
    /// </summary>
    [VerifyAuth(true)]
    public class KBplatformInfoGet : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.KBplatformInfoGet;

        protected override object HandleRequest()
        {
            return Response.Success("", new KBallServerbll().KBplatformInfoGet(LogingSession.id));
        }
    }
}
