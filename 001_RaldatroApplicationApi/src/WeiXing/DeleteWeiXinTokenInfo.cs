/*
 * Deletes the WeiXin token record keyed by the "id" parameter, which is passed as an openid string
 * without parsing. DeleteWeiXinTokenInfoBll's boolean result selects success or a failure with
 * code 500.
 */
using Raldatro.GpsBasicsBll.WeiXin;
using System.Web;

namespace Raldatro.Application.Api.WeiXing
{
    [VerifyAttribute.VerifyAuth(true)]
    public class DeleteWeiXinTokenInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteWeiXinTokenInfo; }
        }

        protected override object HandleRequest()
        {
            var deletePickUpShareBll = new DeleteWeiXinTokenInfoBll();
            string openId = GetParameters("id");
            if (deletePickUpShareBll.DeleteWeiXinTokenInfo(openId))
                return Response.Success("");
            return Response.Fail("", 500);
        }
    }
}
