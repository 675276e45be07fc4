/*
 * Keeps a device's quiet periods, found by macid, and mirrors each change to the device. Insert,
 * Update and Delete load the push configuration through LoadOrAdd and edit its QuietTime list.
 * They then send the full list with SendCmd, mark the configuration updated and commit the unit of
 * work, returning the commit result. Onoff and WeekRepeat are stored, but only begin and end times
 * go into the command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsModel.States;
using Raldatro.EquipmentCommand;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    public class QuietPeriodBll
    {
        public List<EquipmentQuietTime> QueryByMacid(string macid)
        {
            var pcfg = new GpsUserPushConfigBll().LoadOrAdd(macid);
            // Returns a new list with the latest begin time first.
            return pcfg.QuietTime.OrderByDescending(o => o.BeginTime).ToList();
        }
        public int Insert(string macid,EquipmentQuietTime data)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUserPushConfig();
            var pcfg = new GpsUserPushConfigBll().LoadOrAdd(macid);
            // A fresh entry is built field by field, so the caller's object is never added. Unlike
            // the family-number insert, no new Id is returned.
            var tm = new EquipmentQuietTime();
            tm.BeginTime = data.BeginTime;
            tm.EndTime = data.EndTime;
            tm.Onoff = data.Onoff;
            tm.WeekRepeat = data.WeekRepeat;
            pcfg.QuietTime.Add(tm);
            SendCmd(pcfg);
            repository.Update(pcfg);
            return factory.GetUnitOfWork().Commit();
        }
        public int Update(string macid, Guid quietTimeId, EquipmentQuietTime data)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUserPushConfig();
            var pcfg = new GpsUserPushConfigBll().LoadOrAdd(macid);
            // An unknown quietTimeId leaves the list unchanged, yet the list is still sent and
            // committed.
            foreach (var tm in pcfg.QuietTime)
            {
                if (tm.Id == quietTimeId)
                {
                    tm.BeginTime = data.BeginTime;
                    tm.EndTime = data.EndTime;
                    tm.Onoff = data.Onoff;
                    tm.WeekRepeat = data.WeekRepeat;
                    break;
                }
            }
            SendCmd(pcfg);
            repository.Update(pcfg);
            return factory.GetUnitOfWork().Commit();
        }
        public int Delete(string macid, Guid quietTimeId)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUserPushConfig();
            var pcfg = new GpsUserPushConfigBll().LoadOrAdd(macid);//加载用户推送配置
            foreach (var tm in pcfg.QuietTime)
            {
                if (tm.Id == quietTimeId)
                {
                    // The break stops enumeration right after the collection is modified.
                    pcfg.QuietTime.Remove(tm);//删除免打扰时段
                    break;
                }
            }
            SendCmd(pcfg);
            repository.Update(pcfg);
            return factory.GetUnitOfWork().Commit();
        }
        CommandReturnData SendCmd(GpsUserPushConfig pcfg)
        {
            var bll = new CommandBll();
            // If the configuration has no macid, no command is made and the method returns null.
            if (string.IsNullOrEmpty(pcfg.Macid)) return null;
            if (pcfg.QuietTime.Count == 0)
            {
                // With no periods left, SILENCETIME goes out through CommandSend with an empty
                // parameter and the current UTC time.
                return new CommandSend().SendData(pcfg.Macid, DateTime.UtcNow, CommandTypeEnum.SILENCETIME, "");
            }
            else
            {
                var quietTimeList = new List<string>();
                foreach (var t in pcfg.QuietTime)
                {
                    // Each period becomes one "begin-end" parameter, with both ends formatted by
                    // QuietTimeFormat and kept in list order. Two periods therefore send two such
                    // strings.
                    quietTimeList.Add(string.Format("{0}-{1}", EquipmentQuietTime.QuietTimeFormat(t.BeginTime), EquipmentQuietTime.QuietTimeFormat(t.EndTime)));
                }
                return bll.SendCmd(CommandTypeEnum.SILENCETIME, pcfg.Macid, quietTimeList.ToArray());
            }
        }
    }
}
