/*
 * Handles a device delete event by passing the keys of the event's Datas dictionary, as an array,
 * to a new EquipmentDeleteQueue. No repository work is done here.
 */
using Raldatro.LocationService.Infrastructure;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Optimization;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.Framework.ToolKit.Event;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    /// <summary>
    /// 删除设备事件处理
    /// </summary>
    public class DeleteDeviceHandleEvent : IEventHandler<DeleteDeviceEvent>
    {
        /// <summary>
        /// 删除设备事件处理
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(DeleteDeviceEvent eventData)
        {
            // Only the dictionary's keys are passed on. Its values are not used.
            new EquipmentDeleteQueue().Enqueue(eventData.Datas.Keys.ToArray());
        }
    }
}
