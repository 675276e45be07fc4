using Raldatro.Application.Api.VerifyAttribute;
using RaldatroKit.Lib.StrLib;
using Raldatro.Authe;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.Framework.Extend;
using Raldatro.Framework.FileStore;
using Raldatro.GpsModel.States;

using Raldatro.GpsBasicsBll.User;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Wechat;
using WebInterface;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsModel.Users;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Framework.Log;
using Raldatro.GpsModel.AddressBooks;
using Raldatro.Framework.Ms;
using Raldatro.GpsBasicsBll.LocationPush;
using Raldatro.XMLSystem;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsBasicsBll;
using Raldatro.GpsMessage.PushBeiZi;
using Raldatro.GpsDb.Infrastructure;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure.DbContext;
using Raldatro.Application.Api.EntityExtend;
using Raldatro.Application.Admin;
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
            int i = service.InsertDriver(DeiverName, Password, EmployeeID);
            if (i > 0)
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
