/*
 * Returns local alarm records for a school, given max_time, school_id and mapType. The list from
 * LocalAlarmInfoUtcBll is sent back together with its count and a status flag, with no Response
 * wrapper.
 */
namespace Raldatro.Application.Api.Alarm
{
    using System;
    using System.Linq;
    using Gs.Top.FirstRoom;
    using Raldatro.GpsBasicsBll.Alarm;
    using Raldatro.LocationService.Dtos.AlarmDtos;
    using Raldatro.LocationService.Infrastructure;
    using Raldatro.Application.Api.VerifyAttribute;


    /// <summary>
    /// 获取列表信息
    /// </summary>
    [VerifyAuth(true)]
    public class queryLocalAlarmInfoUtc : ResponseOutput
    {
        /// <summary>
        /// 重写Method
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.queryLocalAlarmInfoUtc;
            }
        }
        /// <summary>
        /// 处理请求内容
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // long.Parse and the Guid constructor throw on a missing or malformed max_time or
            // school_id.
            long maxTime =  long.Parse(GetParameters("max_time"));
            Guid schoolId = new Guid(GetParameters("school_id"));
            string type = GetParameters("type");
            LocalAlarmInfoUtcBll localAlarmInfoUtcBll = new LocalAlarmInfoUtcBll();
            string mapType = GetParameters("mapType");
            // The literal 200 is passed as the last argument, and total below reports the count of
            // whatever list comes back.
            var alarmList = localAlarmInfoUtcBll.GetAlarmList(maxTime, schoolId, mapType, 200);
            // alarmList.Count is read without a null check, so a null list from the business layer
            // would throw here.
            return new
            {
                total = alarmList.Count,
                alarmList = alarmList,
                status = true
            };
        }
    }
}
