using Raldatro.GpsBasicsBll.Status;
using Raldatro.LocationService.Dtos.UserInfo;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 查询地图范围内的设备
    /// </summary>
    public class SelectLatLngBymacidBll
    {
        /// <summary>
        /// 客户sortid下最后位置落在范围内的设备；范围按mapType的坐标给出，转成GPS坐标后比较
        /// </summary>
        public SelectLatLngBymacidDto SelectLatLngBymacid(LatAndLngDto dto, string lang)
        {
            var min = Revision.MarsToLatLong(dto.minlng, dto.minlat, dto.mapType, lang);
            var max = Revision.MarsToLatLong(dto.maxlng, dto.maxlat, dto.mapType, lang);
            double minLat = System.Math.Min(min.Latitude, max.Latitude), maxLat = System.Math.Max(min.Latitude, max.Latitude);
            double minLon = System.Math.Min(min.Longitude, max.Longitude), maxLon = System.Math.Max(min.Longitude, max.Longitude);

            var users = new GpsUserBll().LoadByUserSort(dto.sortid).Values.ToList();
            var equipments = new GpsEquipmentBll().LoadOrDefaultDict(users.Select(row => row.macid).ToArray());
            var statusBll = new GpsStatusBll();
            var rows = new List<UserRowDto>();
            foreach (var user in users)
            {
                var status = statusBll.LoadOrDefault(user.macid);
                if (!status.Lat.HasValue || !status.Lon.HasValue)
                    continue;
                if (status.Lat.Value < minLat || status.Lat.Value > maxLat || status.Lon.Value < minLon || status.Lon.Value > maxLon)
                    continue;
                rows.Add(new UserRowDto
                {
                    macid = user.macid,
                    fullName = user.fullName,
                    ptype = equipments[user.macid].macname ?? ""
                });
            }
            return new SelectLatLngBymacidDto { total = rows.Count, Rows = rows };
        }
    }
}
