/*
 * Returns the newest alarms for the logged-in account after a minimum time. It reads the page size
 * and time from the request and passes the session id, time zone and language to the alarm
 * business class.
 */
using Raldatro.Application.Api;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Alarm;
using System;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取最新警告数据
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class GetAlarmBySortId : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAlarmBySortId; }
        }

        protected override object HandleRequest()
        {
            var getAlarmBySortIdBll = new GetAlarmBySortIdBll();
            int pagesize = int.Parse(GetParameters("pageSize"));
            double timezone = LogingSession.timeZone;
            // DateTime.Parse throws if minTime cannot be parsed, and no catch surrounds it here.
            DateTime mintime = DateTime.Parse(GetParameters("minTime"));
            var language = LogingSession.language;
            var mapType = GetParameters("mapType");
            // With no mapType given, a session language of "CN" in any letter case selects BAIDU,
            // and any other language selects GOOGLE.
            mapType = string.IsNullOrEmpty(mapType) ? (language.ToUpper() == "CN" ? "BAIDU" : "GOOGLE") : mapType;
            var list = getAlarmBySortIdBll.GetAlarmBySortIdList(LogingSession.id, mintime, pagesize, timezone, language, mapType);
            // A null list from the business class becomes a failure with code 500.
            if (list != null) return Response.Success(list.ToArray()); else return Response.Fail("", 500);
        }
    }
}
