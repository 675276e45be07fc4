/*
 * Builds the app's vehicle list for one account. Every user record whose SortID equals the given
 * id is paired with its latest status and an online code. Status is loaded per device by
 * GpsStatusBll, and the offline threshold in minutes is read from the OFF_LINE_TIME setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel.User;
using Raldatro.LocationService.Dtos.AppBlue;
using Raldatro.LocationService.Dtos.YunZhiXingDtos;
using Raldatro.XMLSystem;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.Cmd;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    public class userListBll
    {
        public List<userListDto> GetUserList(string uid, string mapType)
        {
            // uid must be a GUID string; new Guid throws otherwise.
            Guid userId = new Guid(uid);
            IRepositoryFactory _repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            List<GpsModel.GpsUser> userlist = _repository.CreateGpsUser()
                .Query().Where(c => c.SortID == userId).ToList();
            List<userListDto> list = new List<userListDto>();
            foreach (var item in userlist)
            {
                GpsModel.States.GpsStatus status = new GpsStatusBll().LoadOrDefault(item.macid);
                User4sConfigDto expand = new User4sConfigBll().GetGpsUser4SInfo(item.macid);
                int Time = int.Parse(Raldatro.XMLSystem.XMLAPI.confings("OFF_LINE_TIME"));
                long snap;
                // A null UpdTime prints as an empty string, so this checks that a last-update time
                // exists.
                if (!string.IsNullOrEmpty(status.UpdTime.ToString()))
                {
                    // Dividing by 10000*1000*60, the number of ticks per minute, gives whole
                    // minutes since the last update; e.g. an update 90 seconds ago gives 1.
                    snap = (DateTime.UtcNow.Ticks - status.UpdTime.Value.Ticks) / (10000 * 1000 * 60);
                }
                else
                {
                    // Without an update time, snap becomes a tick count far above any minute
                    // threshold, so the device keeps offline "0".
                    snap = DateTime.UtcNow.AddDays(-10).Ticks;
                }
                long intervalTime = snap;
                string offline = "0";
                // Codes: "0" when the last update is older than the threshold, otherwise "1" if
                // speed is below 10 and "2" if not; e.g. Time 10, updated 3 minutes ago at speed
                // 25 gives "2".
                if (intervalTime <= Time)
                {
                    offline = "2";
                    if (status.Speed < 10)
                        offline = "1";
                }
                list.Add(new userListDto()
                {
                    id = item.Id.ToString(),
                    macid = item.macid,
                    pass = item.pass,
                    platenumber = string.IsNullOrEmpty(item.platenumber) ? item.fullName : item.platenumber,
                    linkname = item.linkname,
                    linktel = item.linktel,
                    sim = item.sim,
                    stel = "",
                    ctel = "",
                    enginenumber = "",
                    blockdate = (!string.IsNullOrEmpty(status.UpdTime.ToString())) ? status.UpdTime.Value.AddHours(8).ToString() : DateTime.UtcNow.ToString(),
                    offline = offline,
                    fullName = item.fullName,
                    health = "5",
                    habits = "5",
                    gpsOnOff = "",
                });
            }
            return list;
        }

    }
}
