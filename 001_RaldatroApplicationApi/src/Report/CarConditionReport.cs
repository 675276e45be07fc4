/*
 * Serves the vehicle condition report: a user id and two numeric time bounds go, with the
 * session's time zone, to CarConditionReportBll; a non-null result is returned as success and null
 * becomes a 500 failure.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    ///<summary>车辆管理--车况报表统计</summary>
    [VerifyAuth(true)]
    public class CarConditionReport : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.CarConditionReport; }
        }

        protected override object HandleRequest()
        {
            Guid userid = string.IsNullOrEmpty(GetParameters("userid")) ? Guid.Empty : new Guid(GetParameters("userid"));
            DateTime beginTime = Extend.GetDateTime(long.Parse(GetParameters("beginTime")));
            DateTime endTime = Extend.GetDateTime(long.Parse(GetParameters("endTime")));

            // Arguments go in the order begin, end, user, time zone, unlike the ACC reports, which
            // pass the user first.
            var data = new CarConditionReportBll().GetCarConditionReport(beginTime,endTime, userid, LogingSession.timeZone);
            if (data != null)
                return Response.Success("",data);
            else
                return Response.Fail("", (int)500);
        }
    }
}
