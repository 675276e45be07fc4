/*
 * Registers a driver for an authenticated caller. The handler reads the DeiverName, EmployeeID and
 * Password request parameters, passes them to CarScreenInfo.InsertDriver, and turns the integer it
 * returns into a success or failure response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using RaldatroKit.Lib.StrLib;
using Raldatro.Authe;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel.States;

using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Wechat;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Framework.Log;
using Raldatro.XMLSystem;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsBasicsBll;
using Raldatro.Framework.Infrastructure;
namespace Raldatro.Application.Api
{
    [VerifyAuth(true)]
    public class AddDriverInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.AddDriverInfo;
            }
        }

        protected override object HandleRequest()
        {
            string DeiverName = GetParameters("DeiverName");
            string EmployeeID = GetParameters("EmployeeID");
            string Password = GetParameters("Password");
            var service = new Raldatro.GpsBasicsBll.CarScreen.CarScreenInfo();
            // The argument order is name, then password, then EmployeeID, which is not the order
            // the parameters were read in.
            int i = service.InsertDriver(DeiverName, Password, EmployeeID);
            // Any positive count counts as success. Zero or a negative value gives a failure with
            // code 500 and an empty message.
            if (i > 0)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
