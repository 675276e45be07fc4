/*
 * Builds one page of alarm entries for a login. It takes the login's warnings whose time is before
 * minTime, keeps the 10 newest, drops those with Classify at or below zero, converts their
 * coordinates for the requested map type and language, and adds the device full name and the baby
 * name. GetBabyName maps the login to a user record, then finds that user's baby bound to the
 * device.
 */
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Warn;
using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel.GuanAibao;
using Raldatro.Framework.Log;


namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    public class GetAlarmListGABBll
    {
        public List<GetAlarmListGABDto> GetAlarmListGAB(Guid loginId, string macid, DateTime minTime, double timeZone, string mapType, string lang)
        {
            var gpsServer = new GpsUserBll();
            GpsWarningBll gpsWarningBll = new GpsWarningBll();
            // Page size: a caller pages backwards by passing the oldest Ptime of the previous page
            // as the next minTime.
            var BuchangCount = 10;
            var getAlarmListGABDtoList = new List<GetAlarmListGABDto>();
            // The time filter and ordering run after GetList returns, and Take keeps the 10 newest
            // warnings strictly older than minTime.
            List<GpsWarn> warnList = gpsWarningBll.GetList(loginId).Where(c => c.PTime.GetDateTime() < minTime).OrderByDescending(c => c.PTime).Take(BuchangCount).ToList();
            foreach (var item in warnList)
            {
                var g = gpsServer.LoadByMacid(item.Macid);
                // Skipped warnings still count toward the 10, so a page can hold fewer than 10
                // entries even when older alarms exist.
                if (item.Classify <= 0)
                    continue;

                var pDee = Revision.LatLongToMars(item.Lon, item.Lat, mapType, lang);

                getAlarmListGABDtoList.Add(new GetAlarmListGABDto()
                {
                    Classify = item.Classify,
                    Macid = item.Macid,

                    Id = item.Id.ToString(),
                    FullName = g.fullName,
                    BabyName = GetBabyName(loginId, item.Macid),
                    Speed = item.Speed,
                    Lon = pDee.Longitude,
                    Lat = pDee.Latitude,
                    Ptime = item.PTime
                });
            }
            return getAlarmListGABDtoList;
        }
        public string GetBabyName(Guid loginId, string macid)
        {
            // Stays empty when no user or no matching baby is found.
            var ret = "";
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<Baby, Guid> repository = repositoryFactory.CreateBaby();
            IRepository<User, Guid> userRepository = repositoryFactory.CreateUser();
            // The login id is matched against the user's AccountId, not against the user's own Id.
            var user = userRepository.Query().FirstOrDefault(c => c.AccountId == loginId);
            if (user == null)
                return ret;
            // A baby must match both the resolved user and the device macid.
            var baby = repository.Query().FirstOrDefault(c => c.UserId == user.Id && macid == c.Macid);
            Logger.DebugFormat("{0}:{1}", loginId, baby.ToJson());
            if (baby != null)
                ret = baby.BabyName;
            return ret;

        }
    }
}
