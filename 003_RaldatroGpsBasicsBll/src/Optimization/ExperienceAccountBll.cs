/*
 * Keeps one Redis hash, under a fixed name, that maps an experience device's MACID to the MACID of
 * its equivalent device. Each method opens a new RedisHash on that name, so all callers share a
 * single hash. IsAdd compares the hash's entry count against a fixed threshold.
 */
using Raldatro.Framework.Repositories.Extended;

namespace Raldatro.GpsBasicsBll.Optimization
{
    public class ExperienceAccountBll
    {
        private static readonly string ConnectionString = "Raldatro.LocationService.ExperienceAccount";

        /// <summary>
        /// 体验账户是否存在MACID
        /// </summary>
        public bool Contains(string macid)
        {
            var redisHash = new RedisHash(ConnectionString);
            return redisHash.Contains(macid);
        }

        /// <summary>
        /// 写体验账户的体验设备和等价设备
        /// </summary>
        /// <param name="macid">体验设备的MACID</param>
        /// <param name="newMacid">等价设备的MACID</param>
        /// <returns></returns>
        public bool Set(string macid, string newMacid)
        {
            var redisHash = new RedisHash(ConnectionString);
            // A hash field holds one value, so setting a MACID that is already present replaces
            // its equivalent device instead of adding a second one.
            return redisHash.Set(macid, newMacid);
        }

        /// <summary>
        /// 写体体验账户删除一个设备
        /// </summary>
        /// <param name="macid"></param>
        public bool Remove(string macid)
        {
            var redisHash = new RedisHash(ConnectionString);
            return redisHash.Remove(macid);
        }

        /// <summary>
        /// 体验账户设备是否从池子拿取
        /// </summary>
        public bool IsAdd()
        {
            // Strictly greater: with 200 entries this returns false, and with 201 it returns true.
            return Count()> 200;
        }

        public long Count()
        {
            var redisHash = new RedisHash(ConnectionString);
            return redisHash.Count();
        }
    }
}
