/*
 * Returns the vehicle fridge log report. The stime and ttime bounds are parsed as integers and
 * passed unconverted, together with the userid, session id and time zone, to
 * LoadStatementApiBll.GetVisitorsDataList.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 车载冰箱日志报表
    /// </summary>
    [VerifyAuth(true)]
    public class LoadStatementApi : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.LoadStatementApi; }
        }

        protected override object HandleRequest()
        {
            long begin = long.Parse(GetParameters("stime"));
            long end = long.Parse(GetParameters("ttime"));
            var userid = Guid.Parse(GetParameters("userid"));
            LoadStatementApiBll api = new LoadStatementApiBll();
            //获取数据
            return Response.Success("",api.GetVisitorsDataList(LogingSession.id, LogingSession.timeZone, begin, end, userid));
        }
    }
}
