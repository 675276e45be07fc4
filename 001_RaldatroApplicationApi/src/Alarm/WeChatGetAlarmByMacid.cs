/*
 * Fetches alarms for one device for the WeChat client. It reads the page size, macid, minTime and
 * mapType from the request and fixes the other time bound at three days before now. It also passes
 * the session language to the business layer. A null list becomes a 500 failure; otherwise the
 * list is returned as an array.
 */
namespace Raldatro.Application.Api.Alarm
{
    using System;
    using System.Linq;
    using Gs.Top.FirstRoom;
    using Raldatro.GpsBasicsBll.Alarm;
    using Raldatro.Framework.ToolKit.Cache;
    using Raldatro.LocationService.Dtos.AlarmDtos;
    using Raldatro.LocationService.Infrastructure;
    using Raldatro.Application.Api.VerifyAttribute;
    /// <summary>
    /// 微信端获取报警
    /// </summary>
    [VerifyAuth(true)]
    public class WeChatGetAlarmByMacid : ResponseOutput
    {
        /// <summary>
        /// 重写Method
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.WeChatGetAlarmByMacid;
            }
        }
        /// <summary>
        /// 处理结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            WeChatGetAlarmByMacidBll alarmMacidBll = new WeChatGetAlarmByMacidBll();
            // int.Parse and long.Parse throw on a missing or non-numeric pageSize or minTime;
            // there is no fallback value.
            int rowsCount = int.Parse(GetParameters("pageSize"));
            string macid =GetParameters("macid");
            long minTime = long.Parse(GetParameters("minTime"));
            //默认按照3天获取报警信息显示到首页
            long maxTime =Extend.GetTime(DateTime.UtcNow.AddDays(-3)); 
            string mapType = GetParameters("mapType");
            // The logged-in session's language is passed along; it is not read from a request
            // parameter.
            var alarmList=alarmMacidBll.GetWeChatGetAlarmByMacidList(rowsCount, macid,minTime, maxTime, mapType,  this.LogingSession.language);
            return alarmList != null ? Response.Success("", alarmList.ToArray()) : Response.Fail("", 500);
        }
    }
}
