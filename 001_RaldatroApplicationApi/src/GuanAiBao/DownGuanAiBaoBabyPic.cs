/*
 * Sends a baby avatar file back to the client. DownGuanAiBaoBabyPicBll loads the bytes for the
 * lowercase filename parameter. A non-null array is sent as a JPEG file under that same name, and
 * null yields the file-failure response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.GuanAiBao
{
    /// <summary>
    /// 下载宝宝头像文件
    /// </summary>
    [VerifyAuth(true)]
    public class DownGuanAiBaoBabyPic : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DownGuanAiBaoBabyPic; }
        }

        protected override object HandleRequest()
        {
            string fileName=GetParameters("filename");
            DownGuanAiBaoBabyPicBll bll = new DownGuanAiBaoBabyPicBll();
            byte[] data=bll.DownGuanAiBaoBabyPic(fileName);
            if (data != null)
                return Response.SuccessFile(fileName, data, "image/jpeg");
            else
                return Response.FailFile();
        }
    }
}
