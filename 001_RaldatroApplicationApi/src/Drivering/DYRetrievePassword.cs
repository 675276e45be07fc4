/*
 * Resets a password with a verification code by passing telephone, new password, code and optional
 * applyId to DYVerificationBll.DYRetrievePassword. Only its 成功 result yields success; any other
 * ApiErrDto value is returned as the failure code.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 登录验证并使用该验证信息修改密码
    /// </summary>
    [VerifyAuth(false)]
    public class DYRetrievePassword : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.DYRetrievePassword;

        protected override object HandleRequest()
        {
            string telNumber = GetParameters("telNumber");
            string newPassword = GetParameters("newPassword");
            string verification = GetParameters("verification");
            // A missing or empty applyId is normalized to an empty string before the business
            // call.
            string applyId = string.IsNullOrEmpty(GetParameters("applyId")) ? "" : GetParameters("applyId");

            var newdata = new DYVerificationBll().DYRetrievePassword(verification, newPassword, telNumber, applyId);
            if (newdata == ApiErrDto.成功)
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", (int)newdata);
            }
        }
    }
}
