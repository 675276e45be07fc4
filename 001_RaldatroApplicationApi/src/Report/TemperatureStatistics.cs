/*
 * Returns temperature statistics for a user between two numeric times. The session id and time
 * zone are passed to TemperatureBll along with the parsed request values, and the list is wrapped
 * in a success response.
 */
using System;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.report;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 温度统计
    /// </summary>
    [VerifyAuth(true)]
    public class TemperatureStatistics : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.TemperatureStatistics; }
        }
        protected override object HandleRequest()
        {
            // stime and ttime must be 64-bit integer strings, because long.Parse throws otherwise.
            long stime = long.Parse(GetParameters("stime"));
            long ttime = long.Parse(GetParameters("ttime"));
            Guid userid = Guid.Parse(GetParameters("userid"));
            TemperatureBll bll = new TemperatureBll();
            return Response.Success("",bll.GetTempList(LogingSession.id, LogingSession.timeZone, stime, ttime, userid));
        }
    }
}
