/*
 * Streams a stored insurance photo back to an admin caller as a file. The fileName parameter must
 * be a bare name, the bytes come from PictureServer.PolicyPhoto, and a null result becomes a
 * failed file response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.GpsModel;
using System.IO;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 下载保险信息照片
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class DownloadPolicyPhoto : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DownloadPolicyPhoto; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            string fileName = GetParameters("fileName");
            // Path.GetFileName drops any directory part, so "a/b.jpg" becomes "b.jpg", no longer
            // matches the input and is rejected. A null name skips this test and goes straight to
            // PictureServer.
            if (fileName != null && Path.GetFileName(fileName) != fileName)
                return Response.FailFile();
            byte[] ret = new PictureServer().PolicyPhoto(fileName);
            if (ret != null)
                return Response.SuccessFile(fileName, ret, "image/jpeg");
            else
                return Response.FailFile();
        }
    }
}
