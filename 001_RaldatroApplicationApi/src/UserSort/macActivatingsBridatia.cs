/*
 * Adds a device to an account by passing credentials, activation code, macid, full name and SIM to
 * MacActivatingsInfoLx, then turning its integer result into a response. Result 0 is success.
 * Results 1 to 6 fail with the negated number as the code; for example, 4 becomes code -4 with the
 * SIM message. Any other result falls out of the switch and returns null.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsBasicsBll.VerifyMessage;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 添加设备
    /// </summary>
     [VerifyAuth(false)]
    public class macActivatingsBridatia : ResponseOutput
    {
         public override MethodEnum Method
         {
             get { return MethodEnum.macActivatingsBridatia; }
         }

         protected override object HandleRequest()
         {
             //参数
             var password = GetParameters("password");//账户密码
             var reg_pass = GetParameters("reg_pass");//设备激活码
             var macid = GetParameters("macid");//设备Id
             // login_id goes through the Guid constructor, so a missing or malformed value throws
             // before the business call.
             var login_id = new Guid(GetParameters("login_id"));//用户Guid
             var fullName = GetParameters("fullName");//用户姓名
             var sim = GetParameters("sim");//sim
             MacActivatingsItrackerBll mactivati = new MacActivatingsItrackerBll();
             int IsActivatingsItracker = mactivati.MacActivatingsInfoLx(login_id, password, reg_pass, macid, fullName, sim);
             switch (IsActivatingsItracker)
             {
                 case 1:
                     return Response.Fail("身份验证失败", -1);
                 case 2: 
                     return Response.Fail("非注册用户不能添加设备", -2);
                 case 3:
                     return Response.Fail("设备信息错误，验证失败", -3);
                 case 4:
                     return Response.Fail("Sim卡错误，验证失败", -4);
                 case 5:
                     return Response.Fail("设备已存在,请勿重复激活！", -5);
                 case 6:
                     return Response.Fail("请勿激活下级用户设备，激活失败！", -6);
                 case 0:
                     return Response.Success("设备激活成功");
               
             }
             // Reached only for results outside 0 to 6; a result of 7, for example, returns null.
             return null;
         }
         
    }
}
