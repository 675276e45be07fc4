/*
 * Unbinds a WeChat openid from the signed-in account by passing it, together with the session id,
 * to WeiXinBindingAndUnbundling.UnbundlingGpsUserSort. It returns success on true and failure code
 * 500 otherwise.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;

namespace Raldatro.Application.Api.WeiXing
{
      [VerifyAuth(true)]
    public class UnbundlingWeiXingAndAccount : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.UnbundlingWeiXingAndAccount;
            }
        }
        protected override object HandleRequest()
        {
            string openid = GetParameters("openid");
            WeiXinBindingAndUnbundling bindingService = new WeiXinBindingAndUnbundling();
            if (bindingService.UnbundlingGpsUserSort(openid, this.LogingSession.id))
            {
                return Response.Success("");
            }
            else
                return Response.Fail("", 500);
        }
    }
}
