/*
 * Checks an employee's credentials by passing EmployeeID and Password to
 * CarScreenInfo.LoginByEmployeeID. A false result returns a failure with code 500, and true
 * returns success echoing the EmployeeID.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.Authe;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.UserInfo;
using RaldatroKit.Lib.StrLib;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos;
using System.Security.Cryptography;
using Raldatro.Application.Api.VerifyAttribute;


namespace Raldatro.Application.Api
{
    [VerifyAuth(true)]
    public class LoginByEmployeeID : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.LoginByEmployeeID;
            }
        }

        protected override object HandleRequest()
        {
            string EmployeeID = GetParameters("EmployeeID");
            string password = GetParameters("Password");
            var service = new Raldatro.GpsBasicsBll.CarScreen.CarScreenInfo();
            // The raw Password parameter goes to LoginByEmployeeID unchanged.
            bool flag = service.LoginByEmployeeID(EmployeeID, password);
            if (!flag)
            {
                return Response.Fail("", 500);
            }
            else
            {
                // Only the caller's own EmployeeID is echoed back. This handler creates no session
                // or token.
                return Response.Success("", new { EmployeeID = EmployeeID });
            }
        }
    }
}
