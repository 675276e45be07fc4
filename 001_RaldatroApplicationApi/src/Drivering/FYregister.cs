/*
 * Registers a user from a login name, password, device macid and identity details. The fields are
 * read, checked for a password match and for presence, packed into a RegistereReqDto and sent to
 * FYapiBll.FYregister. Its ErrMessgeDto result decides success or failure.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.LocationService.Dtos.RegistereDtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.Application.Api.Drivering
{
    [VerifyAuth(false)]
    public class FYregister : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.FYregister;

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string loginName = GetParameters("loginName");
            string password = GetParameters("password");
            string repassword = GetParameters("repassword");

            string mailbox = string.IsNullOrEmpty(GetParameters("mailbox")) ? "" : GetParameters("mailbox");
            string birthDate = string.IsNullOrEmpty(GetParameters("birthDate")) ? "" : GetParameters("birthDate");
            string vinNum = string.IsNullOrEmpty(GetParameters("vinNum")) ? "" : GetParameters("vinNum");

            // gender defaults to 1 when absent; a non-numeric value makes int.Parse throw instead
            // of returning a failure response.
            int gender = string.IsNullOrEmpty(GetParameters("gender")) ? 1 : int.Parse(GetParameters("gender"));

            // The password match check runs first, so a mismatch reports 非法用户 even when other
            // fields are also empty.
            if (password != repassword)
                return Response.Fail("", (int)ErrMessgeDto.非法用户);
            // mailbox, birthDate and vinNum are mandatory here despite their empty-string defaults
            // above, so omitting any of them fails with 输入不合法.
            if (string.IsNullOrEmpty(macid) || string.IsNullOrEmpty(macid) || string.IsNullOrEmpty(loginName) || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(mailbox) || string.IsNullOrEmpty(birthDate) || string.IsNullOrEmpty(vinNum))
            {
                return Response.Fail("", (int)ErrMessgeDto.输入不合法);
            }
            // The login name doubles as deptname, grade is fixed at 8, and address, contact, plate
            // number and tel are sent empty.
            RegistereReqDto rr = new RegistereReqDto()
            {
                addr = "",
                contact = "",
                deptname = loginName,
                grade = 8,
                macid = macid,
                password = password,
                platenumber = "",
                tel = "",
                username = loginName,
                birthDate = birthDate,
                gender = gender,
                vinNum = vinNum,
                mailbox = mailbox,
            };

            var err = new FYapiBll().FYregister(rr);

            if (err == ErrMessgeDto.成功) return Response.Success("");
            else return Response.Fail("", (int)err);
        }
    }
}
