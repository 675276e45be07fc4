/*
 * Binds the devices listed in macids to the route gpsRouteId under account sortid through
 * GRouteLineBll.LineBinding. Whatever that call returns is always wrapped in a success response.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using System;

    [VerifyAuthAttribute(true)]
    public class GRouteLineBinding : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GRouteLineBinding; }
        }

        protected override object HandleRequest()
        {
            Guid sortid = Guid.Parse(GetParameters("sortid"));
            Guid gpsRouteId = Guid.Parse(GetParameters("gpsRouteId"));
            // macids is passed through as one raw string, without being split.
            string macids = GetParameters("macids");

            return Response.Success("", new GRouteLineBll().LineBinding(sortid, gpsRouteId, macids));
        }
    }
}
