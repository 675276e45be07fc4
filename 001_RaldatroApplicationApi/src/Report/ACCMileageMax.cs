/*
 * Handles the collapsed (Max) variant of the ACC mileage report. It parses parameters the same way
 * as the full report, but returns ACCMileageBll.ACCMileageMax's result as is rather than as an
 * array, and answers with a 500 failure on null.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    ///<summary>车辆管理--acc里程统计报表--Max收起</summary>
    [VerifyAuth(true)]
    public class ACCMileageMax : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ACCMileageMax; }
        }

        protected override object HandleRequest()
        {
            Guid userid = string.IsNullOrEmpty(GetParameters("userid")) ? Guid.Empty : new Guid(GetParameters("userid"));
            // Both bounds must be integer text; long.Parse throws when either is empty.
            DateTime beginTime = Extend.GetDateTime(long.Parse(GetParameters("beginTime")));
            DateTime endTime = Extend.GetDateTime(long.Parse(GetParameters("endTime")));

            var data = new ACCMileageBll().ACCMileageMax(userid, beginTime, endTime, LogingSession.language, LogingSession.timeZone);
            if (data!=null)
                return Response.Success("", data);
            else
                return Response.Fail("", (int)500);
        }
    }
}
