/*
 * Saves which push alarms are enabled for the logged-in account. The session id and login type go
 * to SetPushAlarmSwitchBll with the codes taken from alarmData.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    public class SetPushAlarmSwitch : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetPushAlarmSwitch; }
        }

        protected override object HandleRequest()
        {
            string alarmData = GetParameters("alarmData");
            // Empty entries are dropped, so "1,,2," yields two codes and an empty string yields an
            // empty array.
            string[] alarm_Arry = alarmData.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            bool res = new SetPushAlarmSwitchBll().SetPushAlarmSwitch(LogingSession.id, alarm_Arry, LogingSession.LoginType);

            if (res)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
