/*
 * Keeps GpsEquipment records in step with device events. An add event inserts one record per
 * entry. A delete event loads records by the event's keys and deletes the ones it finds. Each
 * handler commits the unit of work once, after all its repository calls.
 */
namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    using Raldatro.Framework.ToolKit.Event;
    using Raldatro.GpsBasicsBll.Events.Datas.Users;
    using Raldatro.GpsModel.States;
    using Raldatro.LocationService.Infrastructure;
    using System;
    using System.Linq;

    public class GpsEquipmentHandleEvent
        : IEventHandler<DeleteDeviceEvent>
        , IEventHandler<AddDeviceEvent>
    {
        public void HandleEvent(AddDeviceEvent eventData)
        {
            var f = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var c = f.CreateGpsEquipment();

            foreach (var item in eventData.Datas)
            {
                // The dictionary key becomes Macid, and the device type enum is stored as its int
                // value.
                c.Insert(new GpsEquipment
                {
                    Macid = item.Key,
                    macname = item.Value.MacName,
                    mactype = (int)item.Value.MacType,
                    timeZone = item.Value.TimeZone
                });
            }

            f.GetUnitOfWork().Commit();
        }

        public void HandleEvent(DeleteDeviceEvent eventData)
        {
            var f = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var c = f.CreateGpsEquipment();

            var datas = c.Load(eventData.Datas.Keys.ToArray());

            foreach (var item in datas)
            {
                // Null entries returned by Load are skipped rather than passed to Delete.
                if (item == null)
                {
                    continue;
                }

                c.Delete(item);
            }

            f.GetUnitOfWork().Commit();
        }
    }
}
