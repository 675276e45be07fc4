/*
 * Creates a route from request fields: name, type, speed, remarks, map type, start and end radii,
 * and a list of RoutePoint built from latLons. It stores the route under sortid with the session
 * language through GRouteLineBll.SetGpsRouteLine. A false result returns a failure message with
 * code 500.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.GpsModel.Route;
    using Raldatro.LocationService.Infrastructure;
    using System;
    using System.Collections.Generic;


    [VerifyAuthAttribute(true)]
    public class GRouteLineSet : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GRouteLineSet; }
        }

        protected override object HandleRequest()
        {
            Guid sortid = Guid.Parse(GetParameters("sortid"));
            string xianluName = GetParameters("xianluName");
            int xianluType = int.Parse(GetParameters("xianluType"));
            // Only an empty xianluSpeed defaults to 0; unlike the radii below, a null value would
            // reach int.Parse and throw.
            int xianluSpeed = GetParameters("xianluSpeed") == "" ? 0 : int.Parse(GetParameters("xianluSpeed"));
            string xianluRemarks = GetParameters("xianluRemarks");
            string mapType = GetParameters("mapType");
            int startRadiu = string.IsNullOrEmpty(GetParameters("startRadiu")) ? 0 : int.Parse(GetParameters("startRadiu"));
            int endRadiu = string.IsNullOrEmpty(GetParameters("endRadiu")) ? 0 : int.Parse(GetParameters("endRadiu"));
            // latLons arrives as text and is converted with ToObject into the point list passed to
            // the store call.
            List<RoutePoint> latLons = GetParameters("latLons").ToObject<List<RoutePoint>>();

            if (!new GRouteLineBll().SetGpsRouteLine(xianluName, xianluType, xianluSpeed, xianluRemarks, latLons, mapType, sortid, LogingSession.language, startRadiu, endRadiu))
                return Response.Fail("添加失败!", 500);
            return Response.Success("");
        }
    }
}
