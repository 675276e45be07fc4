/*
 * Returns the PM2.5 change report. stime and ttime are parsed as integers and passed unconverted,
 * with the session id, time zone and userid, to PM2D5ApiBll.GetPM2D5List.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    ///设备统计报表-PM2.5变化
    /// </summary>
    [VerifyAuth(true)]
    public class PM2D5Api : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.PM2D5Api; }
        }

        protected override object HandleRequest()
        {
            long begin = long.Parse(GetParameters("stime"));
            long end = long.Parse(GetParameters("ttime"));
            // userid is required; Guid.Parse throws when it is empty.
            var userid = Guid.Parse(GetParameters("userid"));
            PM2D5ApiBll api = new PM2D5ApiBll();
            //获取数据
            return Response.Success("",api.GetPM2D5List(LogingSession.id, LogingSession.timeZone, begin, end, userid));
        }
    }
}
