/*
 * Deletes the config row stored under a sort's Id when that sort is deleted. Nothing is committed
 * when no row exists.
 */
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Events.Datas.TwoCharge;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.Optimization;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;
using Raldatro.LocationService.Dtos;
using Raldatro.Framework.ToolKit.Event;

namespace Raldatro.GpsBasicsBll.Events.HandleEvents
{
    public class GpsUserSortConfigHandleEvent : IEventHandler<DeleteGpsUserSortEvent>
    {
        public void HandleEvent(DeleteGpsUserSortEvent eventData)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortConfigRepository = repositoryFactory.CreateGpsUserSortConfig();
            // Load returning null means there is no config for this sort. The handler then does
            // nothing, so a repeated delete event is harmless.
            var config = gpsUserSortConfigRepository.Load(eventData.Id);
            if (config != null)
            {
                gpsUserSortConfigRepository.Delete(config);
                // Commit runs only after a real delete.
                repositoryFactory.GetUnitOfWork().Commit();
            }
        }
    }
}
