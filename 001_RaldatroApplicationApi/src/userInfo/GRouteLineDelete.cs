/*
 * Deletes route gpsRouteId within account sortid through GRouteLineBll.DeleteGpsRouteLine. It
 * answers success when that call returns true and a failure with code 500 otherwise.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using System;


    [VerifyAuthAttribute(true)]
    public class GRouteLineDelete : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GRouteLineDelete; }
        }

        protected override object HandleRequest()
        {
            // Both ids go through Guid.Parse, so a malformed value throws before the delete is
            // attempted.
            Guid gpsRouteId = Guid.Parse(GetParameters("gpsRouteId"));
            Guid sortid = Guid.Parse(GetParameters("sortid"));

            if (!new GRouteLineBll().DeleteGpsRouteLine(gpsRouteId, sortid))
                return Response.Fail("", 500);
            return Response.Success("");
        }
    }
}
