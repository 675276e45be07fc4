/*
 * Returns fence alarm points for one user: the required userid, a time range and an optional fence
 * status are passed with the session time zone to PolygonFenceReportBll.GetListByEnclosureId.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.PolygonFence;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    ///车辆管理---围栏报警点报表
    /// </summary>
    [VerifyAuth(true)]
    public class polygonFenceReport : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.polygonFenceReport; }
        }

        protected override object HandleRequest()
        {
            Guid userid = Guid.Parse(GetParameters("userid"));
            DateTime beginTime = Extend.GetDateTime(GetParameters("beginTime"));
            DateTime endTime = Extend.GetDateTime(GetParameters("endTime"));
            // An empty fenceStatus becomes -1, the same default the fence alarm detail list uses;
            // non-numeric text makes Convert.ToInt32 throw.
            int status = string.IsNullOrEmpty(GetParameters("fenceStatus")) ? -1 : Convert.ToInt32(GetParameters("fenceStatus"));
            var list = new PolygonFenceReportBll().GetListByEnclosureId(beginTime, endTime, status, userid, LogingSession.timeZone);
            return Response.Success("", list);
        }
    }
}
