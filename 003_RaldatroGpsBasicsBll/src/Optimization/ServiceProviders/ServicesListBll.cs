/*
 * Wraps one Redis list of device MACIDs, whose connection name and key are the same fixed string.
 * Add appends a MACID, Count reports the length, and TryPop takes one MACID off the list.
 */
using Raldatro.Framework.Repositories.Extended;

namespace Raldatro.GpsBasicsBll.Optimization.ServiceProviders
{
    public class ServicesListBll
    {
        static readonly string ConnectionName = "Raldatro.ServiceProviders.ServicesList";
        static readonly string Key = "Raldatro.ServiceProviders.ServicesList";

        public void Add(string macid)
        {
            var redisSet = new RedisList(ConnectionName, Key);
            redisSet.Add(macid);
        }

        public long Count()
        {
            return new RedisList(ConnectionName, Key).Count();
        }
        public bool TryPop(out string macid)
        {
            // The bool result reports whether a MACID was taken, and the MACID itself comes back
            // through the out parameter.
            return new RedisList(ConnectionName, Key).TryPop(out macid);
        }
    }
}
