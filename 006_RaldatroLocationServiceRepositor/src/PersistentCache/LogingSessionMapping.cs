/*
 * Registers LogingSession in a RedisContext keyed by its string mds property, the only type in
 * this context.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;

namespace Raldatro.LocationService.Repositories.PersistentCache
{
    class LogingSessionMapping : RedisContext
    {
        public LogingSessionMapping()
        {
            //记住登录信息表
            this.Add<LogingSession, string>(row => row.mds);
        }
    }
}
