/*
 * Sets a new expiration time on the device users for a batch of macids and announces the change.
 * Each matched entity is updated in the repository and recorded as a ModifyUserExpirationEvent.
 * The events are then published together as one ModifyUserExpirationsEvent before the unit of work
 * commits.
 */
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 批量设置超速缓冲时间
    /// </summary>
    public class BatchSettingOverspeedBll
    {
        /// <summary>
        /// 批量修改GPS设备过期时间
        /// </summary>
        /// <param name="macids">GPS Mac</param>
        /// <param name="outTime">过期时间</param>
        public ApiErrDto BatchDelay(string[] macids, DateTime outTime)
        {
            var orkService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = orkService.CreateGpsUser();

            // Macids with no matching user are skipped silently; only entities that are found get
            // an update and an event.
            var entitys = gpsUserRepository.Query().Where(p => macids.Contains(p.macid)).ToList();
            List<ModifyUserExpirationEvent> eventDatas = new List<ModifyUserExpirationEvent>();
            foreach (var entity in entitys)
            {
                entity.out_time = outTime;
                gpsUserRepository.Update(entity);

                eventDatas.Add(new ModifyUserExpirationEvent { Id = entity.Id, Macid = entity.macid, SortId = entity.SortID, Time = entity.out_time });
            }
            // The event is published before Commit runs, so publishing does not depend on the
            // commit result.
            EventNotice(eventDatas);
            return orkService.GetUnitOfWork().Commit() > 0 ? ApiErrDto.OK : ApiErrDto.SYSTEM_BUSY;
        }

        private void EventNotice(List<ModifyUserExpirationEvent> eventDatas)
        {
            // An empty batch publishes nothing.
            if (eventDatas.Count <= 0) return;

            var eventData = new ModifyUserExpirationsEvent { Datas = eventDatas };

            EventBus.Instance.Publish(eventData);
        }
    }
}
