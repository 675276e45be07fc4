/*
 * Deletes the app version record with the given Id. The empty Guid is rejected at once; otherwise
 * the record is looked up and passed to the repository's Delete, and true means the unit-of-work
 * commit affected at least one row.
 */
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.APPVersionManager
{
    public class DeleteAPPVersionManagerBll
    {
        public bool DeleteAPPVersionManager(Guid id)
        {
            if (id == Guid.Empty)
                return false;
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var svr = repositoryFactory.CreateAPPVersionManager();
            var appversionManager = svr.Query().FirstOrDefault(c => c.Id == id);
            svr.Delete(appversionManager);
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
