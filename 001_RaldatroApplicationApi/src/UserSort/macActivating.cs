/*
 * Responds to a device activation request with res_state true when login_id names an existing user
 * sort record, and false otherwise. Each outcome carries a fixed message.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System;
using System.Linq;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 激活设备
    /// </summary>
    public class macActivating : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.macActivating;

         protected override object HandleRequest()
         {
             var repistory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
             var repisc = repistory.CreateGpsUser();
             var repisus = repistory.CreateGpsUserSort();

             //参数
             var password = GetParameters("password");//账户密码
             var reg_pass = GetParameters("reg_pass");//设备激活码
             var macid = GetParameters("macid");//设备Id
             var login_id = GetParameters("login_id");//用户Guid
             Guid id = Guid.Empty;
             // TryParse leaves id as Guid.Empty for a missing or malformed login_id, so parsing
             // never throws and Load is then asked for Guid.Empty.
             Guid.TryParse(login_id, out id);
             var gpsUserSort = repisus.Load(id);
             var gpsUserinfo = repisc.Query().FirstOrDefault(o => o.macid == macid);
             string deviceId = "0";
             if (gpsUserinfo != null)
             {
                 deviceId = gpsUserinfo.Id.ToString();
             }
             // The outcome depends only on whether gpsUserSort was found.
             if (gpsUserSort != null)
                 return new
                 {
                     res_state = true,
                     res_result = "激活设备成功"
                 };
             else 
                 return new
                 {
                     res_state = false,
                     res_result = "激活设备失败"
                 };
         }
    }
}
