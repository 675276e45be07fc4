/*
 * Serves the latest audio history for a device and login id by passing a maxTime cursor and a
 * batch size to CommunicateDataBll.GetHistoryMax.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Optimization;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 获取音频历史(获取最新)
    /// </summary>
    [VerifyAuth(true)]
    public class GetVoiceHistoryMax : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetVoiceHistoryMax; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            Guid loingId = Guid.Parse(GetParameters("loingId"));
            long maxTime = long.Parse(GetParameters("maxTime"));
            int count = string.IsNullOrEmpty(GetParameters("count")) ? 10 : int.Parse(GetParameters("count"));
            // A maxTime of 0 means no cursor, so the current UTC time converted by Extend.GetTime
            // is used instead; count defaults to 10 when empty.
            if (maxTime == 0)
            {
                maxTime = Extend.GetTime(DateTime.UtcNow);
            }
            return Response.Success(new CommunicateDataBll().GetHistoryMax(loingId,macid, Extend.GetDateTime(maxTime),count));
        }
    }
}
