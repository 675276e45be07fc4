/*
 * Summarises alarm counts for the devices of an enterprise, optionally narrowed to one target. It
 * returns each device's counts by alarm type with its full name, plus overall totals per alarm
 * type.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth]
    public class alarmSum : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.alarmSum; }
        }

        protected override object HandleRequest()
        {
            // The default start is the current UTC date shifted back by the session offset, which
            // is local midnight. With zone 8 this is 16:00 UTC on the previous day. The default
            // end is the current UTC time.
            string beginTime = string.IsNullOrEmpty(GetParameters("beginTime")) ? Extend.GetTime(DateTime.UtcNow.Date.AddHours(-LogingSession.timeZone)).ToString() : GetParameters("beginTime");
            string endTime = string.IsNullOrEmpty(GetParameters("endTime")) ? Extend.GetTime(DateTime.UtcNow).ToString() : GetParameters("endTime");
            Guid enterprise_id = new Guid(GetParameters("enterprise_id"));
            string loginType = LogingSession.LoginType.ToString();

            // An empty or "0" selectTarget means no target, passed as Guid.Empty.
            Guid selectTarget = (string.IsNullOrEmpty(GetParameters("selectTarget")) || GetParameters("selectTarget") == "0") ? Guid.Empty : new Guid(GetParameters("selectTarget"));

            var bll = new AlarmOverviewInfoBll();
            var macs = bll.GetMacs(enterprise_id, selectTarget, loginType);
            Logger.DebugFormat("开始时间{0}结束时间{1}", beginTime, endTime);
            var data = bll.GetAlarmOverView(macs, beginTime.GetDateTime(), endTime.GetDateTime());
            var totalDic = new Dictionary<string, int>();
            var otherinfoDic=new Dictionary<string,AlarmOverviewInfoDto>();
            // data maps each device id to a dictionary of alarm type to count. Every device gets
            // an entry with its full name looked up one at a time.
            foreach (var mac in data.Keys) {
                var otherinfo=new AlarmOverviewInfoDto(){
                    macid=mac,
                    fullname=bll.GetFullName(mac),
                    classifyCount=data[mac]
                };
                otherinfoDic.Add(mac, otherinfo);
            }
            // Per-type totals are summed across devices. For example, device A {"1":2} and device
            // B {"1":3,"2":1} give {"1":5,"2":1}.
            foreach (var item in data.Values)
            {
                foreach (var alarmType in item.Keys)
                {
                    if (totalDic.ContainsKey(alarmType))
                    {
                        totalDic[alarmType] += item[alarmType];
                    }
                    else
                    {
                        totalDic.Add(alarmType, item[alarmType]);
                    }
                }
            }
            return Response.Success(new { 
                otherinfo=otherinfoDic.Values.ToArray(),
                count=totalDic
            });
        }
    }
}
