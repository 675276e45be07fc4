/*
 * Marks a device as the default for a WeChat openid under an appid by calling
 * WeiXinBindingAndUnbundling.SetDefaultDevice. It returns success when that call reports true and
 * failure code 500 otherwise.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;

namespace Raldatro.Application.Api.WeiXing
{
    /// <summary>
    /// 设置默认设备
    /// </summary>
      [VerifyAuth(true)]
    public class SetDefaultDevice : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SetDefaultDevice;
            }
        }
        protected override object HandleRequest()
        {
            string openid = GetParameters("openid");
            string appid = GetParameters("appid");
            string macid = GetParameters("macid");
            WeiXinBindingAndUnbundling bindingService = new WeiXinBindingAndUnbundling();
            // The arguments are passed in the order appid, openid, macid.
            if (bindingService.SetDefaultDevice(appid, openid, macid))
            {
                return Response.Success("");
            }
            else return Response.Fail("", 500);
        }
    }
}
