/*
 * Forwards username, password, appid, openid, apply and bindingType to
 * WeChatTwoBindingLoginBll.BindingLogin. It returns that call's result directly, without a
 * Response wrapper.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.ErrEnumDto;
    //微信二次绑定登录


    [VerifyAuthAttribute(false)]
    public class WeChatTwoBindingLogin : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.WeChatTwoBindingLogin; }
        }


        protected override object HandleRequest()
        {

            string username = GetParameters("username");
            string password = GetParameters("password");
            // appid and bindingType are normalised from null to an empty string, while username,
            // password, openid and apply are passed exactly as GetParameters returns them.
            string appid = string.IsNullOrEmpty(GetParameters("appid")) ? "" : GetParameters("appid");
            //2014-04-25新增需求
            string bindingType = string.IsNullOrEmpty(GetParameters("bindingType")) ? "" : GetParameters("bindingType");

            string WXopenId = GetParameters("openid");


            string apply = GetParameters("apply");



            return new WeChatTwoBindingLoginBll().BindingLogin(username, password, appid, WXopenId, apply, bindingType);

        }
    }
}
