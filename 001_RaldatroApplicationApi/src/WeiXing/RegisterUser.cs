/*
 * Registers a new account tied to a device without a login session. It checks that the two
 * password fields match, fills a RegistereReqDto and hands it to RegisteredAccount.Registere.
 */
using Raldatro.GpsBasicsBll.Registers;
using Raldatro.LocationService.Dtos.RegistereDtos;
using System.Web;

namespace Raldatro.Application.Api.WeiXing
{
    [VerifyAttribute.VerifyAuth(false)]
    public class RegisterUser : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.RegisterUser; }
        }

        protected override object HandleRequest()
        {
            var macid = GetParameters("macid");
            var loginName = GetParameters("loginName");
            var password = GetParameters("password");
            var repassword = GetParameters("repassword");
            // Mismatched passwords are refused with code -3 before anything is registered; the
            // string comparison is ordinal and case-sensitive.
            if (password != repassword)
                return Response.Fail("", -3);
            // The login name fills both username and deptname, grade is fixed at 8, and the other
            // text fields start empty.
            var req = new RegistereReqDto()
            {
                addr = "",
                contact = "",
                deptname = loginName,
                grade = 8,
                macid = macid,
                password = password,
                platenumber = "",
                tel = "",
                username =loginName
            };
            var registeredAccount = new RegisteredAccount();
            var result = registeredAccount.Registere(req);
            // Only the 已操作 result is success; any other ErrMessgeDto value is returned by name
            // with code 500.
            if (result == LocationService.Dtos.ErrEnumDto.ErrMessgeDto.已操作)
                return Response.Success("");
            return Response.Fail(result.ToString(), 500);
        }
    }
}
