/*
 * Writes ServiceOnlineLog entries that record a booking or message against another record. Each
 * public method creates its own repository through ServiceLocator. It fills one log entry with an
 * empty Id, the given content and type, and a millisecond timestamp, then commits at once. The
 * three variants differ only in which ids go into TableId, ReceiveId and HandleId.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel.User4s;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 用来保存线上预约留言等日志的帮助
    /// 业务类待转移
    /// </summary>
    [Obsolete("用来保存线上预约留言等日志的帮助 业务类待转移")]
    public class SaveServiceLogs
    {
        //DateTime类型的时间转换为时间戳的方法
        private long DateToTicks(DateTime? time)
        {
            // DateToTicks measures time from 1970-01-01 and divides the tick difference by 10000,
            // turning 100-nanosecond ticks into milliseconds. Example: 1970-01-01 00:00:01 is
            // 10,000,000 ticks after the epoch, which gives 1000. A null time falls back to
            // 1990-01-01.
            DateTime dstart = new DateTime(1970, 1, 1);
            return ((time.HasValue ? time.Value.Ticks : DateTime.Parse("1990-01-01").Ticks) - dstart.Ticks) / 10000;
        }
        //Con的Object数组对应传入的参数，约定好Object数组的元素顺序，参与枚举的顺序参照現有的，新添加到后面
        public void DoSaveServiceLogs(Guid infoId, Guid login_id, List<Object> Con, TableTypeEnum tb)
        {
            // The caller's id is the receiver here, and HandleId is left empty. SaveMaintenance
            // and SaveVisitMaintenance use this variant.
            var repo = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var model = repo.CreateServiceOnlineLog();
            ServiceOnlineLog gps = new ServiceOnlineLog();
            gps.Id = Guid.Empty;
            gps.Content = Con;
            gps.TableType = tb;
            gps.TableId = infoId;
            gps.ReceiveId = login_id;
            gps.HandleId = Guid.Empty;
            gps.CreateTime = DateToTicks(DateTime.UtcNow);
            model.Insert(gps);

            // The helper commits inside itself instead of leaving the commit to the caller.
            repo.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// Unlike DoSaveServiceLogs, the receiver comes from the ReceiveId argument and login_id is
        /// stored as HandleId.
        /// </summary>
        public void DoSaveServiceLogsPlatform(Guid infoId, Guid login_id, List<Object> Con, TableTypeEnum tb, Guid ReceiveId)
        {
            var repo = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var model = repo.CreateServiceOnlineLog();
            ServiceOnlineLog gps = new ServiceOnlineLog();
            gps.Id = Guid.Empty;
            gps.Content = Con;
            gps.TableType = tb;
            gps.TableId = infoId;
            gps.ReceiveId = ReceiveId;
            gps.HandleId = login_id;
            gps.CreateTime = DateToTicks(DateTime.UtcNow);
            model.Insert(gps);

            repo.GetUnitOfWork().Commit();
        }
        /// <summary>
        /// Same as DoSaveServiceLogsPlatform, but with no record id: TableId is never assigned.
        /// </summary>
        public void DoSaveServiceLogsPlatformOutGuid(Guid login_id, List<Object> Con, TableTypeEnum tb, Guid ReceiveId)
        {
            var repo = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var model = repo.CreateServiceOnlineLog();
            ServiceOnlineLog gps = new ServiceOnlineLog();
            gps.Id = Guid.Empty;
            gps.Content = Con;
            gps.TableType = tb;
            gps.ReceiveId = ReceiveId;
            gps.HandleId = login_id;
            gps.CreateTime = DateToTicks(DateTime.UtcNow);
            model.Insert(gps);

            repo.GetUnitOfWork().Commit();
        }
    }

}
