/*
 * Reads per-user Redis sorted sets for the expired-account user list. It has the same shape as the
 * block-list reader, but it uses its own configured connection string as both the connection and
 * the key prefix. Each method builds the key from that prefix, a colon and the user Guid, then
 * opens a new RedisSortedSet on it, so nothing is held between calls.
 */
using Raldatro.Framework.Repositories.Extended;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.Optimization.EquipmentList
{
    /// <summary>
    /// 过期欠费帐户列表（父账户）
    /// </summary>
    public class ExpiredUserListBll
    {
        private static readonly string ConnectionString = Config.ExpiredUserListConnectionString;

        private string GetSetId(Guid userid)
        {
            return string.Format("{0}:{1}", ConnectionString, userid);
        }

        public void DeleteUser(Guid userid)
        {
            var setid = GetSetId(userid);
            var redisSortedSet = new RedisSortedSet(ConnectionString, setid);
            // Deletes the whole key, emptying the user's list in one call.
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
            // skip and take page through the members in the score range, lowest score first; for
            // example, skip 20 with take 10 asks for the third page of ten.
            return redisSortedSet.GetRangeAsc(fromScore, toScore, skip, take);
        }
    }
}
