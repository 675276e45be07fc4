/*
 * Returns SafetyFileBll.VerifyPhone's result for the phone parameter as success data, under
 * VerifyAuth(false), with no format check on the number here.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using System.Web;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.OtherConfig
{
    /// <summary>
    /// 通过手机号检测该手机号是否注册过
    /// </summary>
    [VerifyAuth(false)]
    public class loginSafetyFile : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.loginSafetyFile; }
        }
        protected override object HandleRequest()
        {
            string phone = this.GetParameters("phone");
            return Raldatro.Application.Api.Response.Success("", new SafetyFileBll().VerifyPhone(phone));
        }
    }
}
