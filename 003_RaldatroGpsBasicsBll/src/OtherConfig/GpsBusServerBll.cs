using Raldatro.GpsBasicsBll.Registers;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.RegistereDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.OtherConfig
{
    /// <summary>
    /// 合作方接口：appkey是应用等级（AppLevel）的ApplyId，设备都在该应用所属的客户下
    /// </summary>
    public class GpsBusServerBll
    {
        /// <summary>
        /// 装完设备后提交：把库存中的设备移到应用所属的客户下，macName不为空时作为设备名称。
        /// appkey不存在或设备不能移动时为false
        /// </summary>
        public bool AddingEquipment(string appkey, string macid, string macName)
        {
            var app = new AppLevelBll().Get(appkey);
            if (app == null)
                return false;
            var result = new RegisteredAccount().MoveDeviceSimple(new MoveDeviceDtoSimple
            {
                sortid = app.SortId,
                macid = macid,
                fullName = macName
            });
            return result == ErrMessgeDto.Success;
        }

        /// <summary>
        /// 应用所属客户下设备的最后位置，按页返回；macids（逗号分隔）不为空时只取这些设备。
        /// 坐标转换为mapType的坐标，时间为Unix秒。appkey不存在时为null
        /// </summary>
        public object GetLocation(string appkey, string macids, string mapType, int page, int limit)
        {
            var app = new AppLevelBll().Get(appkey);
            if (app == null)
                return null;
            var users = new GpsUserBll().LoadByUserSort(app.SortId).Values.AsEnumerable();
            if (!string.IsNullOrEmpty(macids))
            {
                var wanted = macids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                users = users.Where(row => wanted.Contains(row.macid));
            }
            var list = users.OrderBy(row => row.macid).ToList();
            var statusBll = new GpsStatusBll();
            var rows = list.Skip((Math.Max(page, 1) - 1) * limit).Take(limit).Select(user =>
            {
                var status = statusBll.LoadOrDefault(user.macid);
                double lat = 0, lng = 0;
                if (status.Lat.HasValue && status.Lon.HasValue)
                {
                    var point = Revision.LatLongToMars(status.Lon.Value, status.Lat.Value, mapType, "");
                    lat = point.Latitude;
                    lng = point.Longitude;
                }
                return new
                {
                    macid = user.macid,
                    fullName = user.fullName,
                    platenumber = user.platenumber,
                    lat = lat,
                    lng = lng,
                    speed = status.Speed.GetValueOrDefault(),
                    dir = status.Dir.GetValueOrDefault(),
                    gpsTime = status.GpsTime.GetTime(),
                    heartTime = status.HeartTime.GetTime()
                };
            }).ToList();
            return new { total = list.Count, rows = rows };
        }
    }
}
