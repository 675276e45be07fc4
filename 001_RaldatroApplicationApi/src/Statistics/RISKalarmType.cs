/*
 * Returns alarm-type statistics for the logged-in account over chosen alarm types and a time
 * range. The long bounds are turned back into DateTime before StatisticServerBll.GetAlarmType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.Statistics;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;
namespace Raldatro.Application.Api.Statistics
{
    /// <summary>
    /// 获取报警类型数据
    /// </summary>
    [VerifyAuth]
    public class RISKalarmType : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.RISKalarmType; } }
        
        protected override object HandleRequest()
        {
            // Both comma forms separate types; spaces are removed and empty or repeated entries
            // skipped, so "a，b, a" gives {a, b}.
            String[] types = GetParameters("alarmTypes").Split(',', '，');
            var typeList = new HashSet<string>();
            foreach (var type in types)
            {
                var type2 = type.Replace(" ", "");
                if (!typeList.Contains(type2) && !string.IsNullOrEmpty(type2))
                {
                    typeList.Add(type2);
                }
            }

            // The default window is whole UTC days: at 15:00 on day D it runs from D−6 00:00 to
            // D+1 00:00, seven days including today.
            long beginTime = string.IsNullOrEmpty(GetParameters("beginTime")) ?
                Extend.GetTime(DateTime.UtcNow.Date.AddDays(-6)) : long.Parse(GetParameters("beginTime"));
            long endTime = string.IsNullOrEmpty(GetParameters("endTime")) ?
                Extend.GetTime(DateTime.UtcNow.Date.AddDays(1)) : long.Parse(GetParameters("endTime"));

            // Given bounds go through long.Parse and then Extend.GetDateTime, the same path as the
            // defaults.
            var list = new StatisticServerBll().GetAlarmType(LogingSession.id, typeList.ToArray(),
                Extend.GetDateTime(beginTime), Extend.GetDateTime(endTime));

            return Response.Success("", list.AsEnumerable());
        }
    }
}
