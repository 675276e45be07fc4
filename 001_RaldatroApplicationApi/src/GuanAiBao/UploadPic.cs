/*
 * Stores a newly uploaded avatar from the FileData part through UploadPicBll. It returns the
 * resulting file description, or a failure with code 500 when the business layer returns null.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GuanAiBao;

namespace Raldatro.Application.Api.GuanAiBao
{
    /// <summary>
    /// 上传头像文件
    /// </summary>
    [VerifyAuth(true)]
    public class UploadPic : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.UploadPic; }
        }

        protected override object HandleRequest()
        {
            UploadPicBll bll = new UploadPicBll();
            var data = GetFile("FileData");
            var fileDto = bll.UploadPic(data);
            if (fileDto != null)
                return Response.Success("", fileDto);
            else
                return Response.Fail("", 500);
        }
    }
}
