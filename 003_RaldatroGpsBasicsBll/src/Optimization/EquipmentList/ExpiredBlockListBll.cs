/*
 * Reads per-user Redis sorted sets for the expired-account block list, one set per user. Each
 * set's key is the configured connection string, a colon and the user Guid. Every method rebuilds
 * that key through GetSetId and opens a new RedisSortedSet, so nothing is held between calls.
 * DeleteUser drops a user's set, and GetCount and GetRangeAsc read the members whose scores fall
 * between the two bounds.
 */
using Raldatro.Framework.Repositories.Extended;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Optimization.EquipmentList
{
    /// <summary>
    /// 保存父帐户过期欠费的下级集团设备列表
    /// </summary>
    public class ExpiredBlockListBll
    {
        private static readonly string ConnectionString = Config.ExpiredBlockListConnectionString;

        private string GetSetId(Guid userid)
        {
            return string.Format("{0}:{1}", ConnectionString, userid);
        }

        public void DeleteUser(Guid userid)
        {
            var setid = GetSetId(userid);
            var redisSortedSet = new RedisSortedSet(ConnectionString, setid);
            // The set's key itself is removed, so all of this user's entries disappear at once
            // rather than member by member.
            redisSortedSet.RemoveKeys(new string[] { setid });
        }

        public long GetCount(Guid userid, long fromScore, long toScore)
        {
            var redisSortedSet = new RedisSortedSet(ConnectionString, GetSetId(userid));
            return redisSortedSet.GetCount(fromScore, toScore);
        }

        /// <summary>
        /// 升序获得设备集合
        /// </summary>
        public IDictionary<string, double> GetRangeAsc(Guid userid, long fromScore, long toScore, int skip, int take)
        {
            var redisSortedSet = new RedisSortedSet(ConnectionString, GetSetId(userid));
            return redisSortedSet.GetRangeAsc(fromScore, toScore, skip, take);
        }
    }
}
