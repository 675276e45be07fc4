/*
 * Lists alarms for one device as seen by the signed-in account. The request values (macid,
 * minTime, mapType) and the session values (account id, time zone, language) all go to
 * GetAlarmListGABBll. The returned sequence is sent back as an array.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取报警列表
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class GetAlarmListGAB : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetAlarmListGAB;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            Guid AccountId = LogingSession.id;
            System.DateTime minTime = GetParameters("minTime").GetDateTime();
            // An absent or empty mapType becomes "BAIDU".
            string mapType = string.IsNullOrEmpty(GetParameters("mapType")) ? "BAIDU" : GetParameters("mapType");
            string macid = GetParameters("macid");
            // macid is required; an empty value fails with 500 before the query runs.
            if (string.IsNullOrEmpty(macid))
                return Response.Fail("", 500);
            var result = new GetAlarmListGABBll().GetAlarmListGAB(AccountId, macid, minTime, LogingSession.timeZone, mapType, LogingSession.language);
            // A null result is reported as a 500 failure, while an empty sequence succeeds with an
            // empty array.
            if (result != null)
                return Response.Success("", result.ToArray());
            else
                return Response.Fail("", 500);
        }
    }
}
