/*
 * Creates a new app version record from a DTO. The DTO's fields are copied onto a fresh
 * APP_Version_Manager entity with DataMapper, UpdateTime is stamped with local time, and the
 * entity is inserted and committed through the factory's unit of work.
 */
using Raldatro.Framework.Data;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.APPVersionManagerDtos;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.APPVersionManager
{
    public class AddAPPVersionManagerBll
    {
        public bool APPAVersionManager(APPVersionManagerDto dto)
        {
            if (dto == null)
                return false;
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var appVersionManagerRepository = repositoryFactory.CreateAPPVersionManager();
            APP_Version_Manager appVersionManager = new APP_Version_Manager();
            DataMapper map = new DataMapper(false);
            map.Copy(dto, appVersionManager);
            // UpdateTime is set after the copy, so any value the DTO carried is overwritten.
            appVersionManager.UpdateTime = System.DateTime.Now;
            appVersionManagerRepository.Insert(appVersionManager);
            // The result depends on the commit's affected count, not on Insert: a count above zero
            // means true.
            if (repositoryFactory.GetUnitOfWork().Commit() > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
