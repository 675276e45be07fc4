/*
 * Lists the devices of one sort group that have gone quiet for longer than the configured offline
 * time. User rows are filtered by SortID, and their macids are used to load status rows. Statuses
 * whose last heartbeat is too old are kept, newest heartbeat first, and each is joined back to its
 * user row by macid. The result is one DTO per device with the user's name and contacts, a
 * map-converted position, and the time since the heartbeat.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.XMLSystem;
using Raldatro;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.GpsUserDto;
using Raldatro.Framework.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 获取用户长时间离线设备列表Bll
    /// </summary>
    public class GetGpsUserOfflineListBll
    {
        public List<GpsUserOfflineDto> GetList(System.Guid sortId, string mapType, string language)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var GpsUserString = repositoryFactory.CreateGpsUser();
            GpsStatusBll stateBll = new GpsStatusBll();
            // The value is read as minutes because it is used with AddMinutes below; int.Parse
            // throws if the setting is missing or not numeric.
            int OFF_LINE_TIME = int.Parse(XMLAPI.confings("OFF_LINE_TIME"));//离线时间配置

            var bll = GpsUserString.Query().Where(c => c.SortID == sortId);

            var _staus = bll.Select(c => new { c.macid, c.linkname, c.linktel, c.fullName }).ToList();


            var _list = _staus.Select(c => c.macid).ToList();

            // With OFF_LINE_TIME 30, a heartbeat 31 minutes old is kept and one 29 minutes old is
            // dropped; a null HeartTime makes the lifted comparison false, so every row reaching
            // the loop has a HeartTime.
            var offlinelist = stateBll.LoadOrDefault(_list.ToArray()).Where(c =>  c.HeartTime < (System.DateTime.UtcNow.AddMinutes(-OFF_LINE_TIME))).OrderByDescending(o => o.HeartTime).ToList();

            List<GpsUserOfflineDto> list = new List<GpsUserOfflineDto>();

            foreach (var item in offlinelist)
            {

                // Elapsed seconds since the last heartbeat, e.g. 3600.5 for one hour and half a
                // second.
                double offlinetime = System.DateTime.UtcNow.Subtract(item.HeartTime.Value).TotalSeconds;
                // Looks up the user row by macid to copy the name and contact fields from the same
                // user record.
                var m = _staus.FirstOrDefault(c => c.macid == item.Macid);
                var itemValue = new GpsUserOfflineDto
                {
                    fullName = m.fullName,
                };
                var latlng = new TrackManage().GetPoints(item, mapType, language);
                // The converted coordinates are rounded to six decimal places.
                itemValue.lat = System.Math.Round(latlng.Latitude, 6);
                itemValue.lng = System.Math.Round(latlng.Longitude, 6);
                itemValue.macid = item.Macid;
                itemValue.linkName = m.linkname;
                itemValue.linkTel = m.linktel;
                itemValue.latoffline = offlinetime;
                itemValue.latgpstime = item.HeartTime.HasValue ? item.HeartTime.Value.GetTime() : 0;

                list.Add(itemValue);

            }
            return list;
        }

    }
}
