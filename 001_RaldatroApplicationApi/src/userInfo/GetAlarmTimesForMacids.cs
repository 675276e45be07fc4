/*
 * Returns alarm counts for a comma-separated list of macids from
 * SetUserNotifyAlarmInfoBll.GetAlarmTimes.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 批量查询设备报警次数
    /// </summary>
    [VerifyAuth(true)]
    public class GetAlarmTimesForMacids : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetAlarmTimesForMacids; }
        }

        protected override object HandleRequest()
        {
            // Empty pieces are kept, so a trailing comma adds a "" entry to the list sent to the
            // BLL.
            var macids =GetParameters("macids").Split(new char[] { ',' });

            var bll = new SetUserNotifyAlarmInfoBll();
            var result = bll.GetAlarmTimes(macids);

            return Response.Success("", result);
        }
    }
}
