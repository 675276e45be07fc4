/*
 * Checks a username against the logged-in user through IsYourCustomerExsitBLL, which answers with
 * an ErrMessgeDto value that becomes the response code.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;

namespace Raldatro.Application.Api.DraveNex
{
    [VerifyAuth(true)]
    public class IsYourCustomerExsit : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.IsYourCustomerExsit;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string username = GetParameters("username");
            ErrMessgeDto errorNumber = new IsYourCustomerExsitBLL().VerificationUser(username,LogingSession.id);
            // The enum's integer value is the response code: 200 means success, and any other
            // value is returned unchanged as the fail code with an empty message.
            if ((int)errorNumber == 200)
            {
                return Response.Success("");
            }
            else
            {
                var result = (int)errorNumber;
                return Response.Fail("", result);
            }
        }
    }
}
