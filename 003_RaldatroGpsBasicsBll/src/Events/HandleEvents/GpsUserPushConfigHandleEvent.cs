/*
 * Deletes the GpsUserPushConfig records of devices removed by a DeleteDeviceEvent. All records
 * matching the event's device keys are loaded in one call, each is deleted through the repository,
 * and one unit-of-work commit applies every deletion together.
 */
using System.Linq;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    /// <summary>
    /// GPS推送配置事件处理
    /// </summary>
    public class GpsUserPushConfigHandleEvent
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
            Framework.Infrastructure.IRepositoryLoad<GpsUserPushConfig, string> repository = factory.CreateGpsUserPushConfig();

            // Keys with no stored push config produce no record, so they are passed over.
            GpsUserPushConfig[] models = repository.Load(eventData.Datas.Keys.ToArray());
            foreach (GpsUserPushConfig model in models)
            {
                repository.Delete(model);
            }
            factory.GetUnitOfWork().Commit();
        }
        #endregion
    }
}
