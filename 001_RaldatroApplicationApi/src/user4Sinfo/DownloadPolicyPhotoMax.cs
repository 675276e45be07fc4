/*
 * Returns the large insurance document image through PictureServer.SafetyFilePicture. It uses the
 * same bare-name check and null handling as DownloadPolicyPhoto. Its VerifyAuth attribute sets
 * isAdmin to false, and the class is internal rather than public.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.GpsModel;
using System.IO;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 下载保险资料大图
    /// </summary>
    [VerifyAuth(isAdmin: false)]
    class DownloadPolicyPhotoMax : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DownloadPolicyPhotoMax; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            string fileName = GetParameters("fileName");
            // A name with a directory part, such as "x/y.jpg", fails this comparison and returns
            // FailFile before any file lookup. A null name is not rejected here.
            if (fileName != null && Path.GetFileName(fileName) != fileName)
                return Response.FailFile();
            byte[] ret = new PictureServer().SafetyFilePicture(fileName);
            if (ret != null)
                return Response.SuccessFile(fileName, ret, "image/jpeg");
            else
                return Response.FailFile();
        }
    }
}
