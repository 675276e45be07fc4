/*
 * Registers GpsAdministrativeArea records keyed by Guid Id in a Redis-backed context rather than a
 * Mongo one, with no secondary indexes declared.
 */
using Raldatro.GpsModel.Enclosure;
using Raldatro.Framework.Caching;
using Raldatro.Framework.Repositories;
using System;
using System.Linq.Expressions;

namespace Raldatro.LocationService.Repositories
{
    class GpsAdministrativeAreaMapping : RedisContext
    {

        public GpsAdministrativeAreaMapping()
        {
            this.Add<GpsAdministrativeArea, Guid>(row => row.Id);
        }

    }
}
