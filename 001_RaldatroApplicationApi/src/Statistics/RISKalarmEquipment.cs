/*
 * Returns alarm-device statistics for the logged-in account from
 * StatisticServerBll.GetAlarmEquipment, filtered by a set of alarm types and a time range taken
 * from the request.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.Application.Api.Statistics
{
    using FormatOutput.Data;
    using Raldatro.GpsBasicsBll.Statistics;
    using Raldatro.LocationService.Infrastructure;
    using VerifyAttribute;

    /// <summary>
    /// 获取报警设备分布TOP5
    /// </summary>
    [VerifyAuth]
    public class RISKalarmEquipment : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.RISKalarmEquipment; } }


        protected override object HandleRequest()
        {
            // Splits on both the ASCII comma and the full-width comma, strips spaces, and drops
            // empties and duplicates: "1, 2，1,," gives {1, 2}.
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

            // Missing bounds default to the last 24 hours, converted with Extend.GetTime. Given
            // values are parsed as long and passed as they are.
            long beginTime = string.IsNullOrEmpty(GetParameters("beginTime")) ?
                Extend.GetTime(DateTime.UtcNow.AddDays(-1)) : long.Parse(GetParameters("beginTime"));
            long endTime = string.IsNullOrEmpty(GetParameters("endTime")) ?
                Extend.GetTime(DateTime.UtcNow) : long.Parse(GetParameters("endTime"));

            var list = new StatisticServerBll().GetAlarmEquipment(LogingSession.id, typeList.ToArray(), beginTime, endTime);

            return Response.Success("", list.AsEnumerable());
        }
    }
}
