/*
 * Returns the customer information that KBallServerbll.KBcustomerInfoGet finds for the request's
 * macid, as success data. It uses no session user id.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 当前客户的查看信息
    /// </summary>
    [VerifyAuth(false)]
    public class KBcustomerInfoGet : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.KBcustomerInfoGet;

        protected override object HandleRequest()
        {
           
            return Response.Success("", new KBallServerbll().KBcustomerInfoGet(GetParameters("macid")));
        }
    }
}
