/*
 * Runs the calendar report for an enterprise between two times. Defaults are filled in for the
 * optional parameters before ReportBll is called with the session time zone and login type.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 查询日历 报表统计
    /// </summary>
    [VerifyAuth(true)]
    public class report : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.report; }
        }

        protected override object HandleRequest()
        {
            var ReportBll = new ReportBll();
            double timeZone = LogingSession.timeZone;
            // A missing time becomes the current UTC instant rendered through Extend.GetTime, so
            // defaults and supplied values both pass through Extend.GetDateTime below.
            string time = string.IsNullOrEmpty(GetParameters("beginTime")) ? Extend.GetTime(DateTime.UtcNow).ToString() : GetParameters("beginTime");
            string time2 = string.IsNullOrEmpty(GetParameters("endTime")) ? Extend.GetTime(DateTime.UtcNow).ToString() : GetParameters("endTime");
            Guid id = string.IsNullOrEmpty(GetParameters("enterprise_id")) ? Guid.Empty : new Guid(GetParameters("enterprise_id"));

            int _radiobutton = 0;
            int.TryParse(GetParameters("radiobutton"), out _radiobutton);

            bool showZeroMil = true;
            // bool.TryParse sets the output to false on failure, so this branch restores the
            // default: yes gives true, while False gives false.
            if (!bool.TryParse(GetParameters("showZeroMil"), out showZeroMil))
            {
                showZeroMil = true;
            }
            string LoginType = LogingSession.LoginType.ToString();
            return ReportBll.Report(timeZone, Extend.GetDateTime(time), Extend.GetDateTime(time2), id, LoginType, showZeroMil, _radiobutton);
        }
    }
}
