/*
 * Returns a recorded voice file as a download. The name is screened and the upload time parsed,
 * then DownVoiceBll's bytes are sent as voice/mpeg, or the file-failure response is sent when they
 * are null.
 */
using System;
using System.IO;
using System.Web;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.GpsModel.Responses;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.GuanAiBao;

namespace Raldatro.Application.Api.GuanAiBao
{
    /// <summary>
    ///下载录音
    /// </summary>
    [VerifyAuth(true)]
    public class DownVoice : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DownVoice; }
        }

        protected override object HandleRequest()
        {
            DownVoiceBll bll = new DownVoiceBll();
            var FileName=GetParameters("FileName");//录音文件名
            // Only a non-empty name is screened, so an empty FileName still reaches the business
            // layer. For example, rec.amr passes, while a/rec.amr or .. is refused.
            if (!string.IsNullOrEmpty(FileName) && !IsPlainFileName(FileName))
                return Response.FailFile();
            DateTime Addtime = DateTime.Parse(GetParameters("Addtime"));//录音上传时间
            var data = bll.DownVoice(FileName, Addtime);
            if (data != null)
                return Response.SuccessFile(FileName, data, "voice/mpeg");
            else
                return Response.FailFile();
        }

        /// <summary>
        /// True when the name holds no character from Path.GetInvalidFileNameChars, which includes
        /// '/', and is not . or ..
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name != "." && name != "..";
        }
    }
}
