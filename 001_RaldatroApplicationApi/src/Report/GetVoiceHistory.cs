/*
 * Serves scrolling reads of audio history for a device and login id: the numeric minTime is
 * converted to a DateTime and passed with a batch size to GetMultimediaRecordsBll.GetListHis.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 获取音频历史(滚动读取)
    /// </summary>
    [VerifyAuth(true)]
    public class GetVoiceHistory : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetVoiceHistory; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            Guid loingId = Guid.Parse(GetParameters("loingId"));
            long minTime = long.Parse(GetParameters("minTime"));
            // count defaults to 20 when empty; minTime has no default and throws when empty.
            int count = string.IsNullOrEmpty(GetParameters("count")) ? 20 : int.Parse(GetParameters("count"));
            return Response.Success(new GetMultimediaRecordsBll().GetListHis(loingId,macid, Extend.GetDateTime(minTime), count));
        }
    }
}
