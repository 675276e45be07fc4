/*
 * Removes a single route binding identified by bindId through GRouteLineBll.GpsRouteLineUnbind. It
 * returns success on true and failure code 500 on false; the session account is not consulted
 * here.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using System;


    [VerifyAuthAttribute(true)]
    public class GRouteLineUnbind : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GRouteLineUnbind; }
        }

        protected override object HandleRequest()
        {
            Guid bindId = Guid.Parse(GetParameters("bindId"));

            if (!new GRouteLineBll().GpsRouteLineUnbind(bindId))
                return Response.Fail("", 500);
            return Response.Success("");
        }
    }
}
