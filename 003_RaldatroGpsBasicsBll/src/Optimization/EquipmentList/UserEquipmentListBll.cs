/*
 * Reads each user's sorted set of latest device states from the on/off-line connection. Following
 * the method comments, each member is a device MACID and its score is a time. The key is the
 * connection string, a colon and the user Guid. Every call opens a new RedisSortedSet on that key,
 * so methods can be called in any order, and DeleteUser removes the whole per-user set.
 */
using System;
using System.Collections.Generic;

using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories.Extended;

namespace Raldatro.GpsBasicsBll.Optimization.EquipmentList
{
    /// <summary>
    /// 用户设备最新状态的有序集合
    /// </summary>
    public class UserEquipmentListBLL
    {
        private static readonly string ConnectionString = Config.OnOrOffLineListConnectionString;

        private string GetSetId(Guid userid)
        {
            return string.Format("{0}:{1}", ConnectionString, userid);
        }

        public void DeleteUser(Guid userid)
        {
            var setid = GetSetId(userid);
            var redisSortedSet = new RedisSortedSet(ConnectionString, setid);
            // The set's key is removed entirely, so a later read for this user finds no members.
            redisSortedSet.RemoveKeys(new string[] { setid });
        }

        public long GetCount(Guid userid, long fromScore, long toScore)
        {
            var redisSortedSet = new RedisSortedSet(ConnectionString, GetSetId(userid));
            return redisSortedSet.GetCount(fromScore, toScore);
        }

        /// <summary>
        /// 降序获得设备集合K-Macid，V-Time
        /// </summary>
        public IDictionary<string, double> GetRangeDesc(Guid userid, long fromScore, long toScore, int skip, int take)
        {
            var redisSortedSet = new RedisSortedSet(ConnectionString, GetSetId(userid));
            // Highest score, the newest time, comes first; skip and take page through the members
            // within the score bounds.
            return redisSortedSet.GetRangeDesc(fromScore, toScore, skip, take);
        }

        /// <summary>
        /// 降序获得设备集合K-Macid，V-Time
        /// </summary>
        public IDictionary<string, double> GetRangeDesc(Guid userid, long fromScore, long toScore)
        {
            var redisSortedSet = new RedisSortedSet(ConnectionString, GetSetId(userid));
            // Unpaged variant that returns every member in the score range, so a user with many
            // devices gets them all in one dictionary.
            return redisSortedSet.GetRangeDesc(fromScore, toScore);
        }
    }
}
