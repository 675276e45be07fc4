/*
 * Resets a password by identity check. The login name plus mailbox, birth date, VIN and gender are
 * placed in a RegistereReqDto and passed to FYapiBll.FYreset, whose ErrMessgeDto result becomes
 * the response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.LocationService.Dtos.RegistereDtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 重置密码
    /// </summary>
    [VerifyAuth(false)]
    public class FYreset : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.FYreset;

        protected override object HandleRequest()
        {
          
            string loginName = GetParameters("loginName");
            string mailbox = string.IsNullOrEmpty(GetParameters("mailbox")) ? "" : GetParameters("mailbox");
            string birthDate = string.IsNullOrEmpty(GetParameters("birthDate")) ? "" : GetParameters("birthDate");
            string vinNum = string.IsNullOrEmpty(GetParameters("vinNum")) ? "" : GetParameters("vinNum");
            // An absent gender defaults to 1; a non-numeric value makes int.Parse throw.
            int gender = string.IsNullOrEmpty(GetParameters("gender")) ? 1 : int.Parse(GetParameters("gender"));
           
            // Only the identity fields are set, so password, macid and the other RegistereReqDto
            // members keep their defaults. No field is checked for emptiness before the call.
            RegistereReqDto rr = new RegistereReqDto()
            {
                username = loginName,
                birthDate = birthDate,
                gender = gender,
                vinNum = vinNum,            
                mailbox = mailbox,

            };

            var err = new FYapiBll().FYreset(rr);

            if (err == ErrMessgeDto.成功) return Response.Success("");
            else return Response.Fail("", (int)err);
        }
    }
}
