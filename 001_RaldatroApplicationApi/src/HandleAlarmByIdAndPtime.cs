/*
 * Deletes one alarm of a device, identified by the alarm id and its collection time.
 */
using Raldatro.Application.Api;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Alarm;
using System;
using System.Web;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 根据报警ID和采集时间删除相应的报警
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class HandleAlarmByIdAndPtime : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.HandleAlarmByIdAndPtime; }
        }

        protected override object HandleRequest()
        {
            var handleAlarmByIdAndPtimeBll = new HandleAlarmByIdAndPtimeBll();
            // The Guid constructor throws on a malformed id.
            Guid alarmId = new Guid(GetParameters("id"));
            string macid = GetParameters("macid");
            DateTime pTime = DateTime.Parse(GetParameters("pTime"));
            // pTime arrives in the user's local time and is shifted to UTC before the delete. For
            // example, 10:00 with zone 2 becomes 08:00.
            if(handleAlarmByIdAndPtimeBll.DeleteBypTime(alarmId, pTime.AddHours(-LogingSession.timeZone),macid))
            return Response.Success("");else return Response.Fail("", 500);
        }
    }
}
