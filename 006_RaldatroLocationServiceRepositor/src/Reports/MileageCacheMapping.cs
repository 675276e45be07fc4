/*
 * Registers GpsMileage in a RedisContext keyed by Id; MileageMapping registers the same type in a
 * MongoContext.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.Reports;

namespace Raldatro.LocationService.Repositories.Reports
{
    class MileageCacheMapping : RedisContext
    {
        public MileageCacheMapping()
        {
            this.Add<GpsMileage, string>(row => row.Id);

        }
    }
}
