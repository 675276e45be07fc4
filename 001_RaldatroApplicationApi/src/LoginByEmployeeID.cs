using Raldatro.LocationService.Infrastructure;
using Raldatro.Authe;
using Raldatro.LocationService.Infrastructure.AuthLayer;
using Raldatro.Framework.Cache;
using Raldatro.GpsModel.AutoUpdates;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsModel.Users;
using Raldatro.GpsBasicsBll.User;
using Raldatro.GpsBasicsBll.Registration;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.UserServerConfigs;
using Raldatro.GpsBasicsBll.LocationPush;
using Raldatro.Framework.Extend;
using RaldatroKit.Lib.StrLib;
using Raldatro.GpsBasicsBll.Variable;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsBasicsBll.EquipmentParameterBll;
using Raldatro.Framework.Log;
using Raldatro.GpsMessage.ToService;
using Raldatro.Requests;
using Raldatro.GpsBasicsBll.DamagedBroken;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsBasicsBll.WechatBasicsBll;
using Raldatro.GpsModel.WechatModels.Base;
using System.Security.Cryptography;
using Raldatro.GpsBasicsBll.WechatConfig;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserOpenData;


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
            bool flag = service.LoginByEmployeeID(EmployeeID, password);
            if (!flag)
            {
                return Response.Fail("", 500);
            }
            else
            {
                return Response.Success("", new { EmployeeID = EmployeeID });
            }
        }
    }
}
