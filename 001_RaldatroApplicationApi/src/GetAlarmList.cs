/*
 * Lists alarms of one classification for one device recorded after a minimum time, paged and
 * formatted by the business class.
 */
using Raldatro.Application.Api;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Web;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取某个设备的某种类型的警告信息
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class GetAlarmList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAlarmList; }
        }

        protected override object HandleRequest()
        {
            var getAlarmListBll = new GetAlarmListBll();
            string macid = GetParameters("macid");
            byte classify = byte.Parse(GetParameters("classify"));

            double timezone = LogingSession.timeZone;
            string timeFormat = GetParameters("timeFormat");
            // The current UTC time stays as the minimum if parsing fails, because the catch below
            // swallows every exception.
            DateTime mintime = DateTime.UtcNow;
            try
            {
                if (timeFormat == "timestamp")
                {
                    mintime = GetParameters("minTime").GetDateTime();
                }
                else
                {
                    // A non-timestamp minTime is taken as the user's local time and shifted to UTC
                    // by subtracting the session offset. For example, 08:00 with zone 8 becomes
                    // 00:00.
                    mintime = DateTime.Parse(GetParameters("minTime")).AddHours(-timezone);
                }
            }
            catch (Exception)
            {
            }
            int pagesize = int.Parse(GetParameters("pageSize"));
            string language = LogingSession.language;
            // Unlike GetAlarmBySortId, no default map type is chosen here, so an empty value goes
            // to the business class unchanged.
            var mapType = GetParameters("mapType");

            List<AlarmShortInfoDto> list = getAlarmListBll.GetList(macid, classify, mintime, pagesize, timezone, mapType, language, timeFormat);
            // On success the list is wrapped in an OutputRow with code 200. A null list gives
            // failure 500.
            if (list != null) return new OutputRow(true, 200, "", list);
            else return Response.Fail("", 500);
        }
    }
}
