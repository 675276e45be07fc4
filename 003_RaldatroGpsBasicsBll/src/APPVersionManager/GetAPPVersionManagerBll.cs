/*
 * Loads the first app version record whose Id matches and copies it onto a new
 * APPVersionManagerDto with DataMapper. This path only reads, so nothing is committed.
 */
using Raldatro.Framework.Data;
using Raldatro.LocationService.Dtos.APPVersionManagerDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.APPVersionManager
{
    public class GetAPPVersionManagerBll
    {
        public APPVersionManagerDto GetAPPVersionManager(Guid id)
        {
            IRepositoryFactory svc = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = svc.CreateAPPVersionManager();
            var appversionManager = repository.Query().FirstOrDefault(c => c.Id == id);
            APPVersionManagerDto dto = new APPVersionManagerDto();
            DataMapper map = new DataMapper(false);
            map.Copy(appversionManager, dto);
            return dto;
        }
    }
}
