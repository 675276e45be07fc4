/*
 * Registers GpsLastWarn in a RedisContext keyed by its string Id, with no other settings.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.Warn;

namespace Raldatro.LocationService.Repositories.Warn
{
    class LastWarnMapping : RedisContext
    {
        public LastWarnMapping()
        {
            //触发最后一次报警
            this.Add<GpsLastWarn, string>(row => row.Id);
        }
    }
}
