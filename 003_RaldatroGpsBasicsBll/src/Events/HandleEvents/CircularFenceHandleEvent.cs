/*
 * Keeps the list of circular fence ids bound to a device (its Circles) in step with fence add and
 * delete events. Both handlers look up the binding by MacId and change Circles only when needed.
 * They update and commit only when the list actually changes, so a repeated add or delete has no
 * effect.
 */
using Raldatro.LocationService.Infrastructure;
using System;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Events.Datas.TwoCharge;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.Optimization;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsModel;
using Raldatro.Framework.ToolKit.Event;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    /// <summary>
    /// 添加或删除圆型围栏
    /// </summary>
    public class CircularFenceHandleEvent : IEventHandler<AddCircularFence>, IEventHandler<DeleteCircularFence>
    {
        /// <summary>
        /// 添加一个圆型围栏
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(AddCircularFence eventData)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquipmentFenceBindingRepository = repositoryFactory.CreateGpsEquipmentFenceBinding();
            // LoadOrAdd is used here, unlike the delete path, so the code that follows uses the
            // result and its Circles without checking for null.
            var gpsEquipmentFenceBinding = new GpsEquipmentFenceBindingBll().LoadOrAdd(eventData.MacId);
            // The Contains check keeps ids unique. Adding a fence that is already bound writes
            // nothing and does not commit.
            if (!gpsEquipmentFenceBinding.Circles.Contains(eventData.Id))
            {
                gpsEquipmentFenceBinding.Circles.Add(eventData.Id);
                gpsEquipmentFenceBindingRepository.Update(gpsEquipmentFenceBinding);
                repositoryFactory.GetUnitOfWork().Commit();
            }

        }

        /// <summary>
        /// 删除一个圆型围栏
        /// </summary>
        /// <param name="eventData"></param>
        public void HandleEvent(DeleteCircularFence eventData)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquipmentFenceBindingRepository = repositoryFactory.CreateGpsEquipmentFenceBinding();
            // LoadOrDefault can leave the binding absent, which is why the null checks below
            // exist.
            var gpsEquipmentFenceBinding = new GpsEquipmentFenceBindingBll().LoadOrDefault(eventData.MacId);

            // A device with no binding, or with no Circles list, has nothing to remove, so the
            // event is ignored.
            if (gpsEquipmentFenceBinding != null && gpsEquipmentFenceBinding.Circles != null)
            {
                if (gpsEquipmentFenceBinding.Circles.Contains(eventData.Id))
                {
                    // Update and commit happen only when the id was present. Deleting an unknown
                    // fence id changes nothing.
                    gpsEquipmentFenceBinding.Circles.Remove(eventData.Id);
                    gpsEquipmentFenceBindingRepository.Update(gpsEquipmentFenceBinding);
                    repositoryFactory.GetUnitOfWork().Commit();
                }
            }
        }
    }
}
