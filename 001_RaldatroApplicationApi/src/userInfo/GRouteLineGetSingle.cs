/*
 * Fetches one route by gpsRouteId for the requested mapType and the session's language. Whatever
 * GRouteLineBll.GetSingle returns, including null, is sent back as a success.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using System;


    [VerifyAuthAttribute(true)]
    public class GRouteLineGetSingle : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GRouteLineGetSingle; }
        }

        protected override object HandleRequest()
        {
            Guid gpsRouteId = Guid.Parse(GetParameters("gpsRouteId"));
            string mapType = GetParameters("mapType");

            return Response.Success("", new GRouteLineBll().GetSingle(gpsRouteId, mapType, LogingSession.language));
        }
    }
}
