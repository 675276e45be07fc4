/*
 * Reacts to device deletion and device move events by clearing the Macid on Baby records linked to
 * the affected devices. Both handlers take the repository factory from the service locator, query
 * babies whose Macid is a key of the event's Datas, update each matching record and commit once
 * through the factory's unit of work. The delete handler unlinks every match, while the move
 * handler unlinks only babies owned by the move's source user.
 */
using Raldatro.GpsModel.GuanAibao;
using Raldatro.Framework.Repositories;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.LocationService.Infrastructure;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using RaldatroKit.Threading;
using System;
using System.Linq;
using System.Collections.Generic;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.Framework.Infrastructure;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    public class BabyInfoHandleEvent : IEventHandler<MoveDeviceEvent>,
                                      IEventHandler<DeleteDeviceEvent>
    {
        public void HandleEvent(DeleteDeviceEvent eventData)
        {
            // An event with no devices returns before any repository is created, so nothing is
            // committed.
            if (eventData.Datas.Count == 0) return;
            IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<Baby, Guid> repDev = repFactory.CreateBaby();
            List<Baby> babylist = repDev.Query().Where(o => eventData.Datas.Keys.Contains(o.Macid)).ToList();
            foreach (var item in babylist)
            {
                item.Macid = "";
                repDev.Update(item);
            }
            repFactory.GetUnitOfWork().Commit();
        }
        public void HandleEvent(MoveDeviceEvent eventData)
        {
            if (eventData.Datas.Count == 0) return;
            IRepositoryFactory repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<Baby, Guid> repDev = repFactory.CreateBaby();
            List<Baby> babylist = repDev.Query().Where(o => eventData.Datas.Keys.Contains(o.Macid)).ToList();
            foreach (var item in babylist)
            {
                MoveDeviceItem deviteminfo;
                if (!eventData.Datas.TryGetValue(item.Macid, out deviteminfo))
                {
                    continue;
                }
                // Only a baby whose UserId equals the item's SourceId is unlinked; babies of other
                // users keep the device.
                if (item.UserId != deviteminfo.SourceId)
                {
                    continue;
                }
                item.Macid = "";
                repDev.Update(item);
            }
            repFactory.GetUnitOfWork().Commit();
        }
    }
}
