/*
 * For each key in a device-deletion event, calls Remove on one ExperienceAccountBll instance.
 */
namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    using Raldatro.Framework.ToolKit.Event;
    using Raldatro.GpsBasicsBll.Events.Datas.Users;
    using System.Collections.Generic;

    public class ExperienceAccountHandleEvent
        : IEventHandler<DeleteDeviceEvent>
    {
        public void HandleEvent(DeleteDeviceEvent eventData)
        {
            var handle = new Optimization.ExperienceAccountBll();

            foreach (var item in eventData.Datas)
            {
                // Each key gets its own Remove call, and this handler has no commit step of its
                // own.
                handle.Remove(item.Key);
            }
        }
    }
}
