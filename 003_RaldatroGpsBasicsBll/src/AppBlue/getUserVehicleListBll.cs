using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：客户账户下的车辆列表
    /// </summary>
    public class getUserVehicleListBll
    {
        /// <summary>
        /// 登录名username的客户下所有设备的最后位置（坐标转换为mapType的坐标）、设防与在线状态；
        /// 客户不存在时为空集合
        /// </summary>
        public List<getUserVehicleListDtos> GetList(string username, string mapType, string lang)
        {
            var result = new List<getUserVehicleListDtos>();
            var sort = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserSort().Query().FirstOrDefault(row => row.username == username);
            if (sort == null)
                return result;
            var statusBll = new GpsStatusBll();
            var fenceBll = new GpsEquipmentFenceBindingBll();
            string offlineTime = XMLAPI.confings("OFF_LINE_TIME");
            foreach (var user in new GpsUserBll().LoadByUserSort(sort.Id).Values)
            {
                var status = statusBll.LoadOrDefault(user.macid);
                var fence = fenceBll.LoadOrDefault(user.macid);
                var circle = fence == null ? null : fence.Circle;
                var dto = new getUserVehicleListDtos
                {
                    id = user.Id.ToString(),
                    macid = user.macid,
                    SortID = user.SortID.ToString(),
                    platenumber = string.IsNullOrEmpty(user.platenumber) ? user.fullName : user.platenumber,
                    linktel = user.linktel,
                    username = sort.username,
                    updtime = status.UpdTime.HasValue ? status.UpdTime.Value.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss") : "",
                    speed = status.Speed.GetValueOrDefault().ToString(),
                    defencestatus = circle != null && circle.Status ? "1" : "0",
                    defenceRad = circle == null ? "0" : circle.Radius.ToString(),
                    offline = pzxBll.Offline(status),
                    OFF_LINE_TIME = offlineTime,
                    carStatus = status.AccState.HasValue ? (status.AccState.Value ? "1" : "0") : ""
                };
                if (status.Lat.HasValue && status.Lon.HasValue)
                {
                    var point = Revision.LatLongToMars(status.Lon.Value, status.Lat.Value, mapType, lang);
                    dto.lat = point.Latitude.ToString();
                    dto.lon = point.Longitude.ToString();
                }
                result.Add(dto);
            }
            return result;
        }
    }
}
