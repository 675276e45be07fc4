/*
 * Keeps a Redis set of standby device MACIDs beside the list in ServicesListBll. Add uses the set
 * as a guard, so a MACID goes onto the list only if the set does not already hold it. Contains
 * checks only the set. Remove takes the MACID out of the set but leaves the list untouched.
 */
using Raldatro.Framework.Repositories.Extended;

namespace Raldatro.GpsBasicsBll.Optimization.ServiceProviders
{
    public class ServicesSetBll
    {
        static readonly string ConnectionName = "Raldatro.ServiceProviders.ServicesSet";
        static readonly string Key = "Raldatro.ServiceProviders.ServicesSet";

        /// <summary>
        /// 添加备用设备
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public void Add(string macid)
        {
            // Checking the set first keeps a MACID from being pushed onto the list twice while it
            // is still in the set.
            if (!this.Contains(macid))
            {
                // The list is written before the set. If writing the list throws, the set is not
                // updated, and a later Add tries again.
                new ServicesListBll().Add(macid);

                var redisSet = new RedisSet(ConnectionName, Key);
                redisSet.Add(macid);
            }
        }
        /// <summary>
        /// 是否存在备用设备
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public bool Contains(string macid)
        {
            return new RedisSet(ConnectionName, Key).Contains(macid);
        }
        /// <summary>
        /// 移除备用设备
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public void Remove(string macid)
        {
            var redisSet = new RedisSet(ConnectionName, Key);
            // Only the set changes, so after Remove a later Add appends the same MACID to the list
            // again.
            redisSet.Remove(macid);
        }
    }
}
