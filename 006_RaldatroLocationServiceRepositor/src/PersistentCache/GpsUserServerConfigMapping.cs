/*
 * Defines a RedisContext that registers GpsUserServerConfig rows when it is constructed.
 */
using System.Linq.Expressions;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.States;

namespace Raldatro.LocationService.Repositories.PersistentCache
{
    /// <summary>
    /// Server配置文件的数据片
    /// </summary>
    internal class GpsUserServerConfigMapping
        : RedisContext
    {
        public GpsUserServerConfigMapping()
        {
            // Registers GpsUserServerConfig with its Macid string as the key selector.
            this.Add<GpsUserServerConfig, string>(row => row.Macid);
        }
    }
}
