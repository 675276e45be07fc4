/*
 * Sets an expiry time on a batch of devices through BatchSettingOverspeedBll.BatchDelay, reporting
 * only success or a 500 failure.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 批量设置过期时间
    /// </summary>
    [VerifyAuth(true)]
    public class BatchUserDelay : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.BatchUserDelay; }
        }

        protected override object HandleRequest()
        {
            // Empty pieces are kept, so a trailing comma adds a "" macid.
            string[] macids = GetParameters("macids").Split(new char[] { ',' });
            // The parsed time is shifted by the session's timeZone in hours; for example 08:00
            // with timeZone 8 becomes 16:00, and with -8 becomes 00:00.
            DateTime outtTime = this.GetParameters("outTime").GetDateTime().AddHours(LogingSession.timeZone);
            ApiErrDto result = new BatchSettingOverspeedBll().BatchDelay(macids, outtTime);
            // Any non-OK result is reported as 500, without the specific error value.
            if (result != ApiErrDto.OK)
            {
                return Response.Fail("", 500);
            }
            else
            {
                return Response.Success("");
            }
        }
    }
}
