/*
 * Deletes the GpsUserServerConfig records of devices removed by a DeleteDeviceEvent. The records
 * for all device keys in the event are loaded at once, each is deleted through the repository, and
 * the unit of work is committed once after the loop.
 */
using System.Linq;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    /// <summary>
    /// 服务器假设配置事件处理
    /// </summary>
    public class GpsUserServerConfigHandleEvent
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
            Framework.Infrastructure.IRepositoryLoad<GpsUserServerConfig, string> repository = factory.CreateGpsUserServerConfig();

            // Keys without a stored server config produce no record, so nothing is deleted for
            // them.
            GpsUserServerConfig[] models = repository.Load(eventData.Datas.Keys.ToArray());
            foreach (GpsUserServerConfig model in models)
            {
                repository.Delete(model);
            }
            factory.GetUnitOfWork().Commit();
        }
        #endregion
    }
}
