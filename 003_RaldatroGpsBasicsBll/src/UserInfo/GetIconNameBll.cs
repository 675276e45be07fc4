/*
 * Returns a device's full name and icon value from its user record, looked up by macid. A null or
 * empty macid returns null.
 */
using Raldatro.GpsModel.User4s;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.GpsUserDtos;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 获取车辆头像和名称
    /// </summary>
    public class GetIconNameBll
    {
		/// <summary>
		/// 查询车辆头像和名称
		/// </summary>
		/// <param name="macid"></param>
		/// <returns></returns>
		public IconNameDto GetIconName(string macid)
        {
            if (string.IsNullOrEmpty(macid))
            {
                return null;
            }

            GpsUserBll userBll = new GpsUserBll();
            var gpsUserData = userBll.LoadByMacid(macid);
            // A null or empty icon is reported as "0", so a found record always gives a non-empty
            // objico.
            IconNameDto result = new IconNameDto()
            {
                fullName = gpsUserData.fullName,
                objico = string.IsNullOrEmpty(gpsUserData.objico)? "0" : gpsUserData.objico
            };
            return result;
        }

    }
}
