/*
 * Deletes the GpsStatus records of devices removed by a DeleteDeviceEvent. The records are loaded
 * in one call using the device keys of the event's Datas, each loaded record is deleted, and a
 * single unit-of-work commit applies the deletions together.
 */
using System.Linq;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    /// <summary>
    /// GPS状态事件处理
    /// </summary>
    public class GpsStatusHandleEvent
        : IEventHandler<DeleteDeviceEvent>
    {
        #region 删除设备

        /// <summary>
        /// 处理删除设备
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(DeleteDeviceEvent eventData)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            Framework.Infrastructure.IRepositoryLoad<GpsStatus, string> repository = factory.CreateGpsStatus();

            // Only records that exist are returned and deleted; an event with no keys still
            // reaches the commit with nothing pending.
            GpsStatus[] models = repository.Load(eventData.Datas.Keys.ToArray());
            foreach (GpsStatus model in models)
            {
                repository.Delete(model);
            }
            factory.GetUnitOfWork().Commit();
        }
        #endregion
    }
}
