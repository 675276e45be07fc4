/*
 * Appends and queries money-bearing log entries for a device identified by macid. Insert stores
 * one entry and commits it, and Get returns entries of one type within a time window, with amounts
 * scaled down by 100.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.LocationService.Dtos.Enterprise;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.Enterprise;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.GpsBasicsBll.Enterprise
{
    public class VehiclelogBll
    {
        /// <summary>
        /// Stores money unscaled and reports success when the commit affects at least one row.
        /// AddTime is not set in this method.
        /// </summary>
        public bool Insert(string macid, LogEnum logType, string describe,int money)
        {
            var reps = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = reps.CreateGpsVehicleLog();
            var entity = new GpsVehicleLog();
            entity.Macid = macid;
            entity.LogType = logType;
            entity.Describe = describe;
            entity.Money = money;
            rep.Insert(entity);
            return reps.GetUnitOfWork().Commit() > 0;
        }

        public List<GpsVehicleLogDtos> Get(string macid,LogEnum logType,DateTime beginTime,DateTime endTime)
        {
            var repositories = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsVehicleLog = repositories.CreateGpsVehicleLog();
            // Both time bounds are exclusive, so an entry added exactly at beginTime or endTime is
            // left out. The two log types are compared as ints.
            var logs = gpsVehicleLog.Query().Where(o=> o.Macid == macid && (int)o.LogType == (int)logType && o.AddTime > beginTime && o.AddTime < endTime).ToList();
            var data = new List<GpsVehicleLogDtos>();
            foreach (GpsVehicleLog item in logs)
            {
                data.Add(new GpsVehicleLogDtos
                {
                    Id=item.Id,
                    Macid=item.Macid,
                    Money = item.Money / 100,
                    LogType=(int)item.LogType,
                    Describe=item.Describe,
                    AddTime=item.AddTime.GetTime()
                });
            }
            return data;
        }
    }
}
