/*
 * Returns a customer's alarms of the requested types raised in the last few minutes, newest first.
 * The request gives custid, a minute count and a comma-separated list of numeric alarm types;
 * these become a UTC window ending now and an int array passed with mapType, language and the
 * session time zone to GetAlarmByCustidAndClassifyBll.
 */
using System;
using System.Linq;
using Raldatro.Framework.ToolKit;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Alarm;
using System.Collections.Generic;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.Lib.RenrinexException;
using Raldatro.GpsBasicsBll.RiskControl;
using Raldatro.LocationService.Dtos.RiskControl;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.Alarm
{
    /// <summary>
    /// 最新的报警信息
    /// -------------------------------------------------------------
    /// --   描述：报警信息
    /// --   日  期：2016-01-12
    /// -------------------------------------------------------------
    /// </summary>
    [VerifyAuth(true)]
    public class GetAlarmByCustidAndClassify : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAlarmByCustidAndClassify; }
        }

        protected override object HandleRequest()
        {
            var custid = Guid.Empty;
            // An unparsable or empty custid returns a bare empty list rather than a Response
            // wrapper, so callers see a different shape in this case.
            if(!Guid.TryParse(GetParameters("custid"), out custid) || custid == Guid.Empty)
                return new List<StationaryVehicleDto>();
            var time = 0;
            // An unparsable time leaves 0, giving a zero-length window that starts and ends now.
            int.TryParse(GetParameters("time") ,out time);
            var timezone = LogingSession.timeZone;
            var classify = GetParameters("classify");
            var listClassify = new List<string>();
            // Input "1,5" gives ["1","5"]; input "3" gives ["3"].
            if (classify.Contains(","))
            {
                listClassify = GetParameters("classify").Split(',').ToList();
            }
            else
            {
                listClassify.Add(classify);
            }
            var alarms = new List<int>();
            foreach (var a in listClassify)
            {
                // int.Parse throws on any non-numeric entry, including an empty one such as a
                // trailing comma in "1,".
                alarms.Add(int.Parse(a));
            }
            var mapType = GetParameters("mapType");
            var language = GetParameters("language");

            // The window reaches back time minutes, e.g. time=30 gives beginTime = now minus 30
            // minutes.
            var beginTime = DateTime.UtcNow.AddMinutes(-time);
            var endTime = DateTime.UtcNow;
            var bll = new GetAlarmByCustidAndClassifyBll();
            var result = bll.GetAlarmByCustidAndClassify(custid, beginTime, endTime, alarms.ToArray(),mapType, language, LogingSession.timeZone);

            // Results are sorted by Ptime descending; a null result still counts as success but
            // carries no data.
            if (result != null)
                return Response.Success("", result.OrderByDescending(o => o.Ptime).ToArray());
            else
                return Response.Success("");
        }
    }
}
