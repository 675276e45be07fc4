/*
 * Checks a code for the device named by macid through ActivationCodeBLL.VerificationCode and
 * answers with an empty success or a 500 failure. Unlike the other handlers here, it carries
 * VerifyAuth(false) together with VerifyDeviceOperation naming the macid parameter.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;

    /// <summary>
    /// 验证激活码
    /// </summary>
    [VerifyAuth(false)]
    [VerifyDeviceOperation("macid")]
    public class VerificationCode : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.VerificationCode; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string code = GetParameters("code");
            var success = new ActivationCodeBLL().VerificationCode(macid, code);
            if (success)
            {
                return Response.Success("");
            }
            return Response.Fail("",500);
        }
    }
}
