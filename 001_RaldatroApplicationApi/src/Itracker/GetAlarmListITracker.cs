/*
 * Returns up to 20 alarm entries for the signed-in user, starting from a client-supplied minTime,
 * via GetAlarmBySortIdBll. Any exception raised while parsing or querying is logged and reported
 * as a failure with code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.Alarm;
using System;
using System.Linq;

namespace Raldatro.Application.Api.Itracker
{
     [VerifyAuth(true)]
    public class GetAlarmListITracker : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetAlarmListITracker;
            }
        }

        protected override object HandleRequest()
        {
            try
            {
                GetAlarmBySortIdBll itracker = new GetAlarmBySortIdBll();
                // A missing or non-numeric minTime throws here and is handled by the catch below.
                long minTime = long.Parse(GetParameters("minTime"));
                var list = itracker.GetTrackerBySortIdList(this.LogingSession.id, minTime, 20);
                if (list.Count == 0)
                {
                    // An empty list is still a success; only the message text differs.
                    return Response.Success("no warn", list.ToArray());
                }
                return Response.Success("取车辆报警成功", list.ToArray());
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return Response.Fail("itracker 报警列表  失败", 500);
            }
        }
    }
}
