/*
 * When devices are deleted, loads the hardware-state records for the event's device keys and
 * deletes each one through the same repository. Nothing is saved until the unit of work is
 * committed once at the end.
 */
namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    using Raldatro.Framework.ToolKit.Event;
    using Raldatro.GpsBasicsBll.Events.Datas.Users;
    using Raldatro.GpsModel.States;
    using Raldatro.LocationService.Infrastructure;
    using System.Linq;

    public class CarHardWareStateHandleEvent
        : IEventHandler<DeleteDeviceEvent>
    {
        public void HandleEvent(DeleteDeviceEvent eventData)
        {
            var f = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var c = f.CreateCarHardWareState();

            var datas = c.Load(eventData.Datas.Keys.ToArray());

            foreach (var item in datas)
            {
                c.Delete(item);
            }

            // One Commit after the loop covers every Delete queued on the repository above.
            f.GetUnitOfWork().Commit();
        }
    }
}
