/*
 * Replaces an avatar. The existing file name and the uploaded FileData part go to ModifyPicBll,
 * and its returned file description is sent back on success, while a null result becomes a failure
 * with code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GuanAiBao;

namespace Raldatro.Application.Api.GuanAiBao
{
    /// <summary>
    /// 修改头像
    /// </summary>
    [VerifyAuth(true)]
    public class ModifyPic : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.ModifyPic; }
        }

        protected override object HandleRequest()
        {
            ModifyPicBll bll = new ModifyPicBll();
            string fileName = GetParameters("fileName");
            var data = GetFile("FileData");
            var fileDto = bll.ModifyPic(fileName, data);
            if (fileDto != null)
                return Response.Success("", fileDto);
            else
                return Response.Fail("", 500);
        }
    }
}
