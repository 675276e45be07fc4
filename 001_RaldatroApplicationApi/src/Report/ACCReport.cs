/*
 * Builds the ACC state report for a user over a time range, filtered by an ACC state string and
 * localised with the session language and time zone. A null list becomes a failure with code 500,
 * and any other list is returned as an array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.report;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// ACC 报告
    /// </summary>
    [VerifyAuth(true)]
    public class ACCReport : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ACCReport; }
        }

        protected override object HandleRequest()
        {
            // An absent or empty userid becomes Guid.Empty instead of failing, while a non-empty
            // malformed value makes the Guid constructor throw.
            Guid userId = string.IsNullOrEmpty(GetParameters("userid")) ? Guid.Empty : new Guid(GetParameters("userid"));
            DateTime beginTime = Extend.GetDateTime(long.Parse(GetParameters("beginTime")));
            DateTime endTime = Extend.GetDateTime(long.Parse(GetParameters("endTime")));
            string accState = GetParameters("accState");
            List<AccReportDto> list = new ACCReportBll().ACCReport(userId, beginTime, endTime, accState, this.LogingSession.language, base.LogingSession.timeZone);
            if (list != null)
                return Response.Success("", list.ToArray());
            else
                return Response.Fail("",500);

        }
    }
}
