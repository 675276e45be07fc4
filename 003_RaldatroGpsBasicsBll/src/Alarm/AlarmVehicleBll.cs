/*
 * Lists, for every device under one sort id, the latest alarm of a single classify whose position
 * time falls inside the inclusive range [startTime, endTime]. Each row is numbered, named after
 * its user, and given the seconds elapsed since the alarm and a timezone-shifted position time.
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
    public class AlarmVehicleBll
    {
        public List<AlarmVehicleDto> ListData(byte classify, Guid countid, DateTime startTime, DateTime endTime, double timeZone)
        {
            #region 查询UPS报警
            IRepositoryFactory repo = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepositoryLoad<GpsLastWarn, string> gpsLastWarnRep = repo.CreateGpsLastWarn();
            List<string> macidList = GetMacidList(countid);


            List<AlarmVehicleDto> list = new List<AlarmVehicleDto>();
            // Loads the last-alarm records for all macids in one batch; each record holds one
            // entry per classify.
            var rows = gpsLastWarnRep.Load(macidList.ToArray());
            int i = 0;
            foreach (var gpsLastWarn in rows)
            {
                if (gpsLastWarn == null)
                {
                    continue;
                }
                if (!gpsLastWarn.Data.ContainsKey(classify))
                {
                    continue;
                }

                #region UPS报警时间需在查询时间内
                GpsWarn gpsWarnInfo = gpsLastWarn.Data[classify];
                // Both bounds are inclusive, and PTime's DateTime is compared directly with the
                // caller's startTime and endTime.
                if (gpsWarnInfo.PTime.GetDateTime() < startTime || gpsWarnInfo.PTime.GetDateTime() > endTime)
                {
                    continue;
                }
                #endregion
                i++;
                AlarmVehicleDto alarmVehicle = new AlarmVehicleDto();
                // Looks up the user separately for each row; an unknown macid yields an empty
                // name.
                alarmVehicle.FullName = GerFullName(gpsWarnInfo.Macid);
                alarmVehicle.Id = i;
                // Elapsed seconds between now (UTC) and the alarm time, truncated to Int32. For
                // example, an alarm 90.7 seconds ago gives 90.
                alarmVehicle.IntervalTime = (Int32)DateTime.UtcNow.Subtract(gpsWarnInfo.PTime.GetDateTime()).TotalSeconds;
                alarmVehicle.Lat = gpsWarnInfo.Lat;
                alarmVehicle.Lon = gpsWarnInfo.Lon;
                alarmVehicle.Macid = gpsWarnInfo.Macid;
                alarmVehicle.Note = gpsWarnInfo.Notea.TrimNull();
                alarmVehicle.Ptime = gpsWarnInfo.PTime.GetDateTime().AddHours(timeZone);
                list.Add(alarmVehicle);
                // Every row is also logged as JSON at debug level.
                Logger.DebugFormat("数据信息[{0}]", alarmVehicle.ToJson());
            }
            #endregion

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

            // Collects the macid of every user record whose SortID equals countid.
            List<string> macidList = gpsUserRep.Query().Where(c => c.SortID == countid).Select(o => o.macid).ToList();
            if (macidList == null) return null;
            return macidList;

        }
        /// <summary>
        /// 获取账号
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public string GerFullName(string macid)
        {
            GpsUserBll bll = new GpsUserBll();
            GpsUser us = bll.LoadByMacid(macid);
            if (us != null)
            {
                return us.fullName;
            }
            return "";
        }
    }
}
