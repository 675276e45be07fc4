using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using System.Web;

namespace Raldatro.Application.Api.WeiXing
{
    /// <summary>
    /// Binds a WeiXin openid under an appid to an existing account given by username and password,
    /// with VerifyAuth(false), so no login session is required. WeiXinBindingAndUnbundling does the
    /// binding and returns a BindingEnum.
    /// </summary>
    [VerifyAttribute.VerifyAuth(false)]
    public class BindingWeiXingAndAccount : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.BindingWeiXingAndAccount; }
        }
        protected override object HandleRequest()
        {
            var Appid = GetParameters("appid");
            var openid = GetParameters("openid");
            var username = GetParameters("username");
            var password = GetParameters("password");
            // A missing or empty type becomes "", so the binding call never receives null for it.
            var type = string.IsNullOrEmpty(GetParameters("type")) ? "" : GetParameters("type");

            var unbundling = new WeiXinBindingAndUnbundling();
            var weiXinResult = unbundling.BindingGpsUserSort(Appid, openid, username, password, type);
            // Only 用户已绑定 counts as success; any other enum value is sent back by name as the
            // failure message with code 500.
            if(weiXinResult == BindingEnum.用户已绑定)
            {
                return Response.Success(weiXinResult.ToString());
            }
            return Response.Fail(weiXinResult.ToString(), 500);
        }
    }
}
