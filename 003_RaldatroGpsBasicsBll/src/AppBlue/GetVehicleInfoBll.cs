using DBAccess.Entity;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System.Linq;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：车辆资料
    /// </summary>
    public class GetVehicleInfoBll
    {
        /// <summary>
        /// 设备的车牌、联系人、SIM卡与车架号，以及4S记录里的车身颜色与购车日期
        /// </summary>
        public string GetVehicleInfo(string macid, string lang)
        {
            var user = new GpsUserBll().LoadByMacid(macid);
            if (user == null)
                return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(false, XMLAPI.langs(lang, "userMessage5"), 1, "");
            var s4 = ServiceLocator.Instance.GetService<IDalFactory>().CreateDal<gpsuser4s>().Query().FirstOrDefault(row => row.macid == macid);
            var data = new
            {
                macid = user.macid,
                platenumber = user.platenumber,
                fullName = user.fullName,
                linkname = user.linkname,
                linktel = user.linktel,
                sim = user.sim,
                classno = user.VINNumber,
                carColour = s4 == null ? "" : s4.carColour,
                purchaseDate = s4 == null || !s4.PurchaseDate.HasValue ? "" : s4.PurchaseDate.Value.ToString("yyyy-MM-dd")
            };
            return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(true, XMLAPI.langs(lang, "successQuery"), 0, data.ToJson());
        }
    }
}
