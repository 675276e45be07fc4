/*
 * Lists the latest alarms of several classifies for all devices under one sort id. It keeps only
 * alarms whose position time is inside the inclusive range and adds the user's name, link name and
 * link phone. One device can produce several rows, one for each requested classify it holds.
 */
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationExpandService.Address;
using Raldatro.LocationService.Dtos.AlarmDtos;
using Raldatro.GpsModel.Warn;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Dtos.RiskControl;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.GpsBasicsBll.Alarm
{
    public class GetAlarmByCustidAndClassifyBll
    {
        public List<AlarmVehicleDto> GetAlarmByCustidAndClassify(Guid countid, DateTime startTime, DateTime endTime, int[] classifys, string mapType, string language, double timeZone)
        {
            IRepositoryFactory repo = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepositoryLoad<GpsLastWarn, string> gpsLastWarnRep = repo.CreateGpsLastWarn();
            List<string> macidList = GetMacidList(countid);
            // No devices gives null rather than an empty list.
            if (macidList.Count()==0)
            {
                return null;
            }
            List<AlarmVehicleDto> list = new List<AlarmVehicleDto>();
            var rows = gpsLastWarnRep.Load(macidList.ToArray());
            int i = 0;
            foreach (var gpsLastWarn in rows)
            {
                if (gpsLastWarn == null)
                {
                    continue;
                }
                // Each classify is checked on its own. A device with alarms of three requested
                // classifies in range yields three rows, each with the next Id.
                for (int j = 0; j < classifys.Length; j++)
                {
                    if (!gpsLastWarn.Data.ContainsKey(classifys[j]))
                    {
                        continue;
                    }

                    #region UPS报警时间需在查询时间内
                    GpsWarn gpsWarnInfo = gpsLastWarn.Data[classifys[j]];
                    // Both range bounds are inclusive and compared in DateTime form.
                    if (gpsWarnInfo.PTime.GetDateTime() < startTime || gpsWarnInfo.PTime.GetDateTime() > endTime)
                    {
                        continue;
                    }
                    #endregion
                    i++;
                    AlarmVehicleDto alarmVehicle = new AlarmVehicleDto();
                    // Returns the whole user record; the name, link name and link phone are taken
                    // from it.
                    GpsUser user = GerFullName(gpsWarnInfo.Macid);

                    alarmVehicle.FullName = user.fullName;
                    alarmVehicle.Id = i;
                    // Seconds since the alarm, measured from UTC now and truncated to Int32.
                    alarmVehicle.IntervalTime = (Int32)DateTime.UtcNow.Subtract(gpsWarnInfo.PTime.GetDateTime()).TotalSeconds;
                    alarmVehicle.Lat = gpsWarnInfo.Lat;
                    alarmVehicle.Lon = gpsWarnInfo.Lon;
                    alarmVehicle.Macid = gpsWarnInfo.Macid;
                    alarmVehicle.linkName = user.linkname;
                    alarmVehicle.linkTel = user.linktel;
                    // Shifts the stored alarm time by the caller's timezone offset in hours.
                    alarmVehicle.Ptime = gpsWarnInfo.PTime.GetDateTime().AddHours(timeZone);
                    list.Add(alarmVehicle);
                }
            }
            return list;
        }

        /// <summary>
        /// 获取所有Macid
        /// </summary>
        /// <param name="countid"></param>
        /// <returns></returns>
        public List<string> GetMacidList(Guid countid)
        {
            IRepositoryFactory repo = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> gpsUserRep = repo.CreateGpsUser();

            // Collects the macid of each user whose SortID equals countid.
            List<string> macidList = gpsUserRep.Query().Where(c => c.SortID == countid).Select(o => o.macid).ToList();
            if (macidList == null) return null;
            return macidList;

        }
        /// <summary>
        /// 获取账号
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public GpsUser GerFullName(string macid)
        {
            GpsUserBll bll = new GpsUserBll();
            GpsUser us = bll.LoadByMacid(macid);
            if (us != null)
            {
                return us;
            }
            return null;
        }
    }
}
