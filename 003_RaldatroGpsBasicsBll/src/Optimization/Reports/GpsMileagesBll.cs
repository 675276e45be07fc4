/*
 * Loads one GpsMileage by key from the cache repository that the service locator's repository
 * factory creates, returning whatever that repository's Load gives.
 */
using Raldatro.GpsModel.Reports;

using Raldatro.Framework.Infrastructure.Extend;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Optimization.Reports
{
    class GpsMileagesBll
    {
        public GpsMileage Get(string key)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepositoryLoad<GpsMileage, string> repository = repositoryFactory.CreateGpsMileageCache();
            return repository.Load(key);
        }
    }
}
