/*
 * Deletes a stored avatar file named by the fileName parameter. DeletePicBll reports whether the
 * deletion succeeded, and that boolean becomes either an empty success response or a failure with
 * code 500.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.GuanAiBao;

namespace Raldatro.Application.Api.GuanAiBao
{
    /// <summary>
    /// 删除头像
    /// </summary>
    [VerifyAuth(true)]
    public class DeletePic : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeletePic; }
        }

        protected override object HandleRequest()
        {
            DeletePicBll bll = new DeletePicBll();
            string fileName = GetParameters("fileName");
            if (bll.DeletePic(fileName))
                return Response.Success("");
            else 
                return Response.Fail("", 500);
        }
    }
}
