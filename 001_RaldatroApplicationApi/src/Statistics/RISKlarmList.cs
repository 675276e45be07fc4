/*
 * Returns a page of alarms for the logged-in account from StatisticServerBll.GetAlarmList,
 * filtered by an alarm type string and a time range, with the session time zone passed along.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.Statistics;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.Statistics
{
    /// <summary>
    /// 报警列表
    /// </summary>
    [VerifyAuth]
    public class RISKlarmList : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.RISKlarmList; } }
        
        protected override object HandleRequest()
        {
            var alarmType = GetParameters("alarmType");
            // Paging defaults to 15 rows per page and page 1; non-numeric values make int.Parse
            // throw.
            var pageSize = string.IsNullOrEmpty(GetParameters("ppage")) ?
                15 : int.Parse(GetParameters("ppage"));
            var currentPage = string.IsNullOrEmpty(GetParameters("currentPage")) ?
                1 : int.Parse(GetParameters("currentPage"));
            // Without bounds, the range is the last 24 hours, converted by Extend.GetTime; given
            // bounds are parsed as long.
            long beginTime = string.IsNullOrEmpty(GetParameters("beginTime")) ?
                Extend.GetTime(DateTime.UtcNow.AddDays(-1)) : long.Parse(GetParameters("beginTime"));
            long endTime = string.IsNullOrEmpty(GetParameters("endTime")) ?
                Extend.GetTime(DateTime.UtcNow) : long.Parse(GetParameters("endTime"));
            var list = new StatisticServerBll().GetAlarmList(LogingSession.id,
                alarmType, beginTime, endTime, currentPage, pageSize, LogingSession.timeZone);

            // The single-argument Success overload is used here, with no message text.
            return Response.Success(list);
        }
    }
}
