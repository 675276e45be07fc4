/*
 * Handles the ACC mileage report request: it parses a user id and two numeric time bounds, asks
 * ACCMileageBll for rows in the session's language and time zone, and returns them as an array, or
 * a 500 failure when the result is null.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    ///<summary>车辆管理--acc里程统计报表</summary>
    [VerifyAuth(true)]
    public class ACCMileage : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ACCMileage; }
        }

        protected override object HandleRequest()
        {
            // An empty userid maps to Guid.Empty.
            Guid userid = string.IsNullOrEmpty(GetParameters("userid"))? Guid.Empty:new Guid(GetParameters("userid"));
            DateTime beginTime = Extend.GetDateTime(long.Parse(GetParameters("beginTime")));
            DateTime endTime = Extend.GetDateTime(long.Parse(GetParameters("endTime")));

            var data = new ACCMileageBll().ACCMileage(userid, beginTime,endTime, LogingSession.language, LogingSession.timeZone);
            if (data != null)
                return Response.Success("", data.ToArray());
            else
                return Response.Fail("", (int)500);
        }
    }
}
