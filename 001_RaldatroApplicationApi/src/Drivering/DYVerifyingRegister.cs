/*
 * Registers an account from a phone verification code by passing the request fields to
 * DYVerificationBll.DYVerifyingRegister and turning its result into the response. Requests from
 * two specific bundle ids are turned away first.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 验证码注册
    /// </summary>
    [VerifyAuth(false)]
    public class DYVerifyingRegister : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.DYVerifyingRegister;

        protected override object HandleRequest()
        {
            string telNumber = GetParameters("telNumber");
            string password = GetParameters("password");
            string macid = GetParameters("macid");
            string applyId = string.IsNullOrEmpty(GetParameters("applyId")) ? "" : GetParameters("applyId");
            string verification = GetParameters("verification");



            string bundle_id = GetParameters("bundle_id");
            
            // Requests from either listed bundle_id are refused with Error500 before any
            // registration work. The comparison is exact and case-sensitive, so any other spelling
            // passes through.
            if(bundle_id == "xyAllerex_android" || bundle_id == "xyAllerex_ios")
            {
                return Response.Fail("", (int)ApiErrEnum.Error500);
            }
            var Err = new DYVerificationBll().DYVerifyingRegister(verification, macid, password, telNumber, applyId);
            // Here the result is compared against ErrMessgeDto rather than ApiErrDto.
            if (Err == ErrMessgeDto.成功)
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", (int)Err);
            }
        }
    }
}
