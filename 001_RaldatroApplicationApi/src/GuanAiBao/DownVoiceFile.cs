/*
 * Returns a download address for a recorded voice file instead of its bytes. After the same name
 * screen as DownVoice, DownVoiceBaseBll builds a URL from the file name, the upload time and the
 * current request's host. It passes false to VerifyAuth, unlike the other handlers here.
 */
using System;
using System.IO;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.GpsModel.Responses;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.GuanAiBao;
using System.Web;
using Raldatro.LocationService.Dtos.CarHardWare;

namespace Raldatro.Application.Api.GuanAiBao
{
    /// <summary>
    ///关爱宝下载录音文件地址
    /// </summary>
    [VerifyAuth(false)]
    public class DownVoiceFile : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DownVoiceFile; }
        }

        protected override object HandleRequest()
        {
            String FileName = GetParameters("FileName");
            // A rejected name yields a failure with code 500, matching this handler's data-style
            // response.
            if (!string.IsNullOrEmpty(FileName) && !IsPlainFileName(FileName))
                return Response.Fail("", 500);
            DateTime Addtime = Extend.GetDateTime(GetParameters("Addtime"));
            // Only the host name is taken, without scheme, port or path.
            string RootUrl = HttpContext.Current.Request.Url.Host;
            DownVoiceBaseBll bll = new DownVoiceBaseBll();
            string url = bll.DownFile(FileName, Addtime, RootUrl);
            return Response.Success("", url);
        }

        private static bool IsPlainFileName(string name)
        {
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name != "." && name != "..";
        }
    }
}
