/*
 * Serves a stored picture as a download: the fileName parameter goes to the business layer, and
 * the bytes it returns come back as a JPEG file response under that same name. A null result gives
 * a failed file response instead.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GuanAiBao;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.GuanAiBao
{
    /// <summary>
    /// 下载用户头像文件
    /// </summary>
    [VerifyAuth(true)]
    public class DownGuanAiBaoUserPic : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DownGuanAiBaoUserPic; }
        }

        protected override object HandleRequest()
        {
            string fileName = GetParameters("fileName");
            DownGuanAiBaoUserPicBll bll = new DownGuanAiBaoUserPicBll();
            byte[] data = bll.DownGuanAiBaoUserPic(fileName);
            if (data != null)
                return Response.SuccessFile(fileName, data, "image/jpeg");
            else
                return Response.FailFile();
        }
    }
}
