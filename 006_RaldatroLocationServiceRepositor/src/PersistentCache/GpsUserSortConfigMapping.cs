/*
 * Registers GpsUserSortConfig in a RedisContext with its Guid UserId as the key, giving one key
 * per user id.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;
using System;

namespace Raldatro.LocationService.Repositories.PersistentCache
{
    class GpsUserSortConfigMapping : RedisContext
    {
        public GpsUserSortConfigMapping()
        {
            this.Add<GpsUserSortConfig, Guid>(row => row.UserId);
        }
    }
}
