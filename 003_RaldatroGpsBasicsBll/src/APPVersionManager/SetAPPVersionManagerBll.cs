/*
 * Updates an existing app version record from a DTO. The stored entity with the DTO's Id is
 * fetched, and the DTO, with UpdateTime set to now, is copied over it. The entity is then passed
 * to Update and committed through the factory's unit of work.
 */
using Raldatro.Framework.Data;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.APPVersionManagerDtos;
using Raldatro.LocationService.Infrastructure;
using System.Linq;

namespace Raldatro.GpsBasicsBll.APPVersionManager
{
    public class SetAPPVersionManagerBll
    {
        public bool SetAPPVersionMange(APPVersionManagerDto dto)
        {
            if (dto == null)
                return false;
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var appVersionManagerRepository = repositoryFactory.CreateAPPVersionManager();
            var appVersionManager = appVersionManagerRepository.Query().FirstOrDefault(c => c.Id == dto.Id);
            DataMapper map = new DataMapper(false);
            // UpdateTime is written into the DTO before the copy, so the new time reaches the
            // entity through the mapper and the caller's DTO holds it too.
            dto.UpdateTime = System.DateTime.Now;
            map.Copy(dto, appVersionManager);
            appVersionManagerRepository.Update(appVersionManager);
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
