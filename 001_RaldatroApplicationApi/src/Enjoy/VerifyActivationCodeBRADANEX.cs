/*
 * Checks an activation code against a macid with BatchImportRegisterCodeBll.VerifyCode. On 成功 it
 * returns the validity time the check produced; otherwise it returns the ApiErrDto code.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enjoy;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.Enjoy
{
    [VerifyAuth(false)]
    public class VerifyActivationCodeBRADANEX : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.VerifyActivationCodeBRADANEX;

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string code = GetParameters("code");
            // The initial empty string is overwritten through the out parameter, which VerifyCode
            // must assign.
            string validTime = "";
            ApiErrDto apiErr=  new BatchImportRegisterCodeBll().VerifyCode(macid, code, out validTime);
            if (apiErr != ApiErrDto.成功) return Response.Fail("", (int)apiErr);
            return Response.Success("", new { validTime });
        }
    }
}
