using System.Collections.Generic;

namespace Raldatro.Framework.Repositories.Extended
{
    /// <summary>
    /// A Redis sorted set: members with scores (the code uses times as scores).
    /// </summary>
    public class RedisSortedSet
    {
        private readonly string connectionName;
        private readonly string setId;

        public RedisSortedSet(string connectionName, string setId)
        {
            this.connectionName = connectionName;
            this.setId = setId;
        }

        /// <summary>Adds the member, or moves it to the new score.</summary>
        public void Set(string member, double score)
        {
            RedisConnection.GetClient(connectionName).AddItemToSortedSet(setId, member, score);
        }

        public void Remove(string member)
        {
            RedisConnection.GetClient(connectionName).RemoveItemFromSortedSet(setId, member);
        }

        /// <summary>Deletes these keys whole from the set's server.</summary>
        public void RemoveKeys(string[] keys)
        {
            RedisConnection.GetClient(connectionName).RemoveAll(keys);
        }

        /// <summary>How many members have a score from <paramref name="fromScore"/> to <paramref name="toScore"/> (inclusive).</summary>
        public long GetCount(double fromScore, double toScore)
        {
            return RedisConnection.GetClient(connectionName).GetSortedSetCount(setId, fromScore, toScore);
        }

        /// <summary>Members scored in the range, lowest score first, member → score.</summary>
        public IDictionary<string, double> GetRangeAsc(double fromScore, double toScore, int skip, int take)
        {
            return RedisConnection.GetClient(connectionName).GetRangeWithScoresFromSortedSetByLowestScore(setId, fromScore, toScore, skip, take);
        }

        /// <summary>Members scored in the range, highest score first, member → score.</summary>
        public IDictionary<string, double> GetRangeDesc(double fromScore, double toScore, int skip, int take)
        {
            return RedisConnection.GetClient(connectionName).GetRangeWithScoresFromSortedSetByHighestScore(setId, fromScore, toScore, skip, take);
        }

        public IDictionary<string, double> GetRangeDesc(double fromScore, double toScore)
        {
            return RedisConnection.GetClient(connectionName).GetRangeWithScoresFromSortedSetByHighestScore(setId, fromScore, toScore, null, null);
        }
    }
}
