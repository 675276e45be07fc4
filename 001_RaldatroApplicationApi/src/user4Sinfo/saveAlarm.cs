/*
 * Builds a SaveAlarmDto from request parameters and stores it through SaveAlarmBll. A true result
 * becomes Response.Success and false becomes Response.Fail with code 500.
 */
using System;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.user4Sinfo
{
    public class saveAlarm : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.saveAlarm; }
        }

        protected override object HandleRequest()
        {
            var saveAlarm = new SaveAlarmBll();
            var save = new SaveAlarmDto();
            // new Guid(string) throws FormatException for a malformed id or custId. Because all
            // fields are filled before SaveAlarm is called, any such exception means nothing is
            // saved.
            save.id = new Guid(GetParameters("id"));
            save.username = GetParameters("username");
            save.notea = GetParameters("notea");
            save.macid = GetParameters("macid");
            save.custId = new Guid(GetParameters("custId"));
            // classify uses int.Parse, so unlike Convert.ToInt32 a null value throws rather than
            // becoming 0.
            save.classify = int.Parse(GetParameters("classify"));
            save.alarmTime = GetParameters("alarmTime").GetDateTime();
            var result = saveAlarm.SaveAlarm(save);
            if (result)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
