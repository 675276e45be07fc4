/*
 * Registers a new account. It copies Macid, UserName, PlaterNumber and Password into a
 * RegistereReqDto and passes it to RegisteredAccount.Registere. The integer value of the result
 * decides between success and failure.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Registers;
using Raldatro.LocationService.Dtos.RegistereDtos;
namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = false)]
    public class RegisterNew : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.RegisterNew; }
        }

        protected override object HandleRequest()
        {
            string Macid = GetParameters("Macid");
            string UserName = GetParameters("UserName");
            string PlaterNumber = GetParameters("PlaterNumber");
            string Password = GetParameters("Password");
            RegisteredAccount res = new RegisteredAccount();
            // UserName fills both username and deptname, so the new department carries the same
            // name as the account.
            RegistereReqDto req = new RegistereReqDto()
            {
                username = UserName,
                deptname = UserName,
                macid = Macid,
                platenumber = PlaterNumber,
                password = Password,
            };
            var result = res.Registere(req);
            // Only 200 counts as success; any other value is returned as the failure status.
            if ((int)result == 200)
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", (int)result);
            }
        }
    }
}
