/*
 * Builds an alarm overview for one user over a time window: one entry per day holding that day's
 * per-key counts, plus the same counts summed over the whole window. Counts come from
 * AlarmOverviewInfoBll, which is first asked for the user's device ids via GetMacid and then for
 * counts grouped by day. Both time bounds fall back to the current UTC time when missing, and an
 * unparsable userid short-circuits to an empty result of the same shape.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using Raldatro.Framework.ToolKit;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.Lib.RenrinexException;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.XMLSystem;
using Raldatro.GpsModel;
using System.Collections.Generic;
using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.GpsBasicsBll.Alarm;

namespace Raldatro.Application.Api.Alarm
{
    /// <summary>
    /// 报警统计信息首页
    /// -------------------------------------------------------------
    /// --   描述：报警统计信息首页
    /// --   日  期：2016-01-12
    /// -------------------------------------------------------------
    /// </summary>
    [VerifyAuth(true)]
    public class AlarmIndex : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AlarmIndex; }
        }

        protected override object HandleRequest()
        {
            // A missing or empty bound defaults to the current UTC instant as produced by GetTime,
            // so with both bounds missing the window is a single instant.
            var beginTime = string.IsNullOrEmpty(GetParameters("beginTime")) ? DateTime.UtcNow.GetTime().ToString() : GetParameters("beginTime");
            var endTime = string.IsNullOrEmpty(GetParameters("endTime")) ? DateTime.UtcNow.GetTime().ToString() : GetParameters("endTime");
            // new Guid throws on a missing or malformed enterprise_id, so such a request fails
            // here before the userid check is reached.
            var enterpriseId = new Guid(GetParameters("enterprise_id"));
            Guid userid;
            // An unparsable userid is not an error: the caller gets success with an empty
            // classifyCount array and a schoolAlarmCount of 0.
            if (!Guid.TryParse(GetParameters("userid"), out userid))
            {
                return Response.Success(new
                {
                    classifyCount = new object[] { },
                    schoolAlarmCount = 0
                });
            }
            var searchinput = GetParameters("searchinput");
            var service = new AlarmOverviewInfoBll();
            var classifyCount = new Dictionary<DateTime, AlarmOverviewInfoDto>();
            var schoolAlarmCount = new Dictionary<string, int>();
            // The result is keyed by day, and each value maps a count key to an int; both loops
            // below read this one dictionary.
            var loggings = service.GetAlarmCount(service.GetMacid(userid),
                                   Raldatro.LocationService.Infrastructure.Extend.GetDateTime(beginTime),
                                   Raldatro.LocationService.Infrastructure.Extend.GetDateTime(endTime), LogingSession.timeZone);
            // Each day becomes one DTO whose addtime is the day formatted as yyyy-MM-dd.
            foreach (var key in loggings.Keys)
            {
                var item =new AlarmOverviewInfoDto();
                item.classifyCount = loggings[key];
                item.addtime = key.ToString("yyyy-MM-dd");
                classifyCount.Add(key, item);
            }
            
            // Sums each key across all days, e.g. day1 {A:2} and day2 {A:3, B:1} give {A:5, B:1}.
            foreach (var data in loggings.Values)
            {
                foreach (var key in data.Keys)
                {
                    if (schoolAlarmCount.ContainsKey(key))
                    {
                        schoolAlarmCount[key] += data[key];
                    }
                    else
                    {
                        schoolAlarmCount.Add(key, data[key]);
                    }
                }
            }

            return Response.Success(new
            {
                classifyCount = classifyCount.Values, 
                schoolAlarmCount
            });
        }
    }
}
