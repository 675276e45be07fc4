/*
 * Deletes the order information records tied to devices that are being deleted.
 */
using System;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsModel;
using Raldatro.GpsModel.User;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    /// <summary>
    /// 处理用户删除设备管理订单生命周期信息
    /// </summary>
    public class OrderInformationHandleEvent : IEventHandler<DeleteDeviceEvent>, IEventHandler
    {
        public void HandleEvent(DeleteDeviceEvent eventData)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = factory.CreateOrderInformation();
            // Matches records whose Id appears among the event's Datas values, while other
            // handlers compare the keys with mac ids. All deletions go through one unit-of-work
            // commit.
            var entities = repo.Query().Where(c => eventData.Datas.Values.Contains(c.Id)).ToList();
            foreach (var entity in entities)
            {
                repo.Delete(entity);

            }
            factory.GetUnitOfWork().Commit();
        }
    }
}
