/*
 * Looks up a device's user by macid and returns null when none is found. Otherwise it returns the
 * user's plate, name, phone, pass and sim together with the two admin phone numbers from the
 * device's server config.
 */
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System.Web;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class LoadUserV3Bll
    {
        /// <summary>
        /// 获取加载信息
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public LoadUserV3Dto GetLoadUser(string macid)
        {
            var reposi = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            GpsUserBll gpsBll = new GpsUserBll();
            var gpsUser = gpsBll.LoadByMacid(macid);
            if (gpsUser == null)
                return null;
            GpsUserServerConfigBll serverConfigBll = new GpsUserServerConfigBll();
            // Unlike LoadUserBll, the config comes from LoadOrAdd, and its Admin member is read
            // without a null check.
            var config = serverConfigBll.LoadOrAdd(macid);
            return new LoadUserV3Dto() {
                platenumber = gpsUser.platenumber,
                macid = gpsUser.macid,
                fullName = gpsUser.fullName,
                linktel = gpsUser.linktel,
                adminTel1 = config.Admin.AdminTel1,
                adminTel2 = config.Admin.AdminTel2,
                pass = gpsUser.pass,
                sim = gpsUser.sim,
            };
        }
    }
}
