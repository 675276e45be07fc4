/*
 * Sets which alarm types are filtered for the account custid, using the session's login type. When
 * the Bll reports a positive count, alarmType is echoed back.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    [VerifyExperience(IsFilter = true)]
    public class setFilterAlarmInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setFilterAlarmInfo; }
        }

        protected override object HandleRequest()
        {
            // new Guid throws if custid is missing or malformed.
            Guid id = new Guid(GetParameters("custid"));
            string usefGrade = GetParameters("userGrade");
            string alarmType = GetParameters("alarmType");
            SetFilterAlarmInfoBll SetFilterAlarm = new SetFilterAlarmInfoBll();

            var count = SetFilterAlarm.SetFilterAlarm(id, LogingSession.LoginType, alarmType);
            // A null count is treated as 0, so both null and 0 return status false, with reply
            // carrying the raw value.
            if ((count.HasValue ? count.Value : 0) > 0)
                return new { status = "true", reply = count, alarmType = alarmType };
            else
                return new { status = false, reply = count };
        }
    }
}
