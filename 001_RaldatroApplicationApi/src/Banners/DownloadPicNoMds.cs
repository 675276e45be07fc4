/*
 * Serves a stored picture as a file download: it reads the folder and picture names from the
 * request, loads the bytes through DownloadPicBll, and returns them as a file result or as the
 * failed-file result.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.Banners
{
    /// <summary>
    /// 轮播图片下载(无MDS)
    /// </summary>
    [VerifyAuth(false)]
    public class DownloadPicNoMds : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.DownloadPicNoMds; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            DownloadPicBll DPBll = new DownloadPicBll();
            var fileName = GetParameters("fileName");//路径名
            var PicName = GetParameters("PicName");//图片名
            var b = DPBll.DownloadPic(PicName, fileName);
            // The download name and content type depend only on whether fileName was sent. Without
            // it, the file is named after PicName and sent as image/png. With it, the file is
            // named after fileName and sent as image/jpeg. A null byte array gives FailFile in
            // both cases.
            if (string.IsNullOrEmpty(fileName))
            {
                if (b != null)
                    return Response.SuccessFile(PicName, b, "image/png");
                return Response.FailFile();

            }
            if (b != null)
                return Response.SuccessFile(fileName, b, "image/jpeg");
            return Response.FailFile();
        }
    }
}
