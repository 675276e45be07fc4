/*
 * Stores the alarm-type display setting for the logged-in account. The comma-separated alarmType
 * list is parsed into integers, saved by AlarmShowBll under the session id and login type, and
 * success is returned.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;

namespace Raldatro.Application.Api.Report
{
    ///<summary>保存报警信息展示配置</summary>
    [VerifyAuth(true)]
    public class SaveAlarmShow : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SaveAlarmShow; }
        }

        protected override object HandleRequest()
        {
            string[] alarmType = GetParameters("alarmType").Split(',');
            List<int> listAlarmType = new List<int>();
            foreach (var item in alarmType)
            {
                int num;
                // Items that are not integers are skipped, so "1,x,3" saves [1, 3] and an empty
                // string yields an empty list.
                if (!int.TryParse(item, out num))
                {
                    continue;
                }
                listAlarmType.Add(num);
            }

            new AlarmShowBll().SaveAlarmShow(LogingSession.id,listAlarmType,LogingSession.LoginType);

            return Response.Success("");
        }
    }
}
