/*
 * Returns avatar image bytes chosen by either of two names. DownloadPicBll receives both PicName
 * and fileName. Whether fileName is empty decides which name labels the reply and which content
 * type is sent.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GuanAiBao;

namespace Raldatro.Application.Api.GuanAiBao
{
    /// <summary>
    /// 下载宝宝头像数据和获取图片文件
    /// </summary>
    [VerifyAuth(true)]
    public class DownloadPic : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DownloadPic; }
        }

        protected override object HandleRequest()
        {
            DownloadPicBll bll = new DownloadPicBll();
            string fileName = GetParameters("fileName");//获得指定名称
            string picName = GetParameters("PicName"); //获得指定名称
            byte[] data = bll.DownloadPic(picName, fileName);

            // With fileName empty and PicName a.png, a non-null result is sent as a.png with
            // image/png. With fileName b.jpg, it is sent as b.jpg with image/jpeg.
            if (string.IsNullOrEmpty(fileName))//  如果fileName为空则按PicName返回
            {
                if (data != null)
                    return Response.SuccessFile(picName, data, "image/png");
                else
                    return Response.FailFile();
            }
            if (data != null)
                return Response.SuccessFile(fileName, data, "image/jpeg");
            else
                return Response.FailFile();
        }
    }
}
