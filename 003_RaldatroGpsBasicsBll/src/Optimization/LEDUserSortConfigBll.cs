/*
 * Stores, in the "Account" hash under a fixed connection, which user id belongs to a client IP;
 * SetUserIp writes the Guid as text keyed by the IP, and RemoveUserIp drops that IP's entry.
 */
using Raldatro.Framework.Repositories.Extended;
using System;

namespace Raldatro.GpsBasicsBll.Optimization
{
    public class LEDUserSortConfigBll
    {
        static readonly string IpConnectionString = "Raldatro.LEDService.LEDUserSortConfig";

        public bool SetUserIp(string ip, Guid userid)
        {
            var redisHash = new RedisHash(IpConnectionString, "Account");
            // Keyed by IP, so each IP maps to one user at a time and a later call replaces the
            // earlier user.
            return redisHash.Set(ip, userid.ToString());
        }
        public bool RemoveUserIp(string ip)
        {
            var redisHash = new RedisHash(IpConnectionString, "Account");
            return redisHash.Remove(ip);
        }
    }
}
