// Stand-in for the ServiceStack Redis client (ServiceStack.Redis.RedisClient): only the
// members that the code calls, handing on to StackExchange.Redis against a real redis-server.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ServiceStack.Redis.Pipeline;
using StackExchange.Redis;

namespace ServiceStack.Redis
{
    public class RedisClient : IRedisClient
    {
        private static readonly Dictionary<string, ConnectionMultiplexer> Connections = new Dictionary<string, ConnectionMultiplexer>();
        private readonly IDatabase db;

        /// <param name="configuration">The server, "host:port", with StackExchange.Redis options after commas if any.</param>
        public RedisClient(string configuration)
        {
            ConnectionMultiplexer connection;
            lock (Connections)
            {
                if (!Connections.TryGetValue(configuration, out connection))
                {
                    connection = ConnectionMultiplexer.Connect(configuration);
                    Connections.Add(configuration, connection);
                }
            }
            db = connection.GetDatabase();
        }

        private static List<string> Strings(IEnumerable<RedisValue> values)
        {
            return values.Select(v => (string)v).ToList();
        }

        public string GetValue(string key) { return db.StringGet(key); }

        public List<string> GetValues(List<string> keys)
        {
            return Strings(db.StringGet(keys.Select(k => (RedisKey)k).ToArray()));
        }

        /// <summary>The value at <paramref name="key"/> read from JSON; the default of T when there is none.</summary>
        public T Get<T>(string key)
        {
            string value = db.StringGet(key);
            if (value == null)
                return default(T);
            if (typeof(T) == typeof(string))
                return (T)(object)value;
            return JsonConvert.DeserializeObject<T>(value);
        }

        public void SetEntry(string key, string value) { db.StringSet(key, value); }

        public void SetEntry(string key, string value, TimeSpan expireIn) { db.StringSet(key, value, expireIn); }

        public long AppendToValue(string key, string value) { return db.StringAppend(key, value); }

        public bool Remove(string key) { return db.KeyDelete(key); }

        public void RemoveAll(IEnumerable<string> keys) { db.KeyDelete(keys.Select(k => (RedisKey)k).ToArray()); }

        public bool ExpireEntryIn(string key, TimeSpan expireIn) { return db.KeyExpire(key, expireIn); }

        public string GetValueFromHash(string hashId, string key) { return db.HashGet(hashId, key); }

        public bool SetEntryInHash(string hashId, string key, string value) { return db.HashSet(hashId, key, value); }

        public bool RemoveEntryFromHash(string hashId, string key) { return db.HashDelete(hashId, key); }

        public long IncrementValueInHash(string hashId, string key, int incrementBy) { return db.HashIncrement(hashId, key, incrementBy); }

        public long IncrementValueInHash(string hashId, string key, long incrementBy) { return db.HashIncrement(hashId, key, incrementBy); }

        public List<string> GetHashKeys(string hashId) { return Strings(db.HashKeys(hashId)); }

        public bool HashContainsEntry(string hashId, string key) { return db.HashExists(hashId, key); }

        public long GetHashCount(string hashId) { return db.HashLength(hashId); }

        public void AddItemToSet(string setId, string item) { db.SetAdd(setId, item); }

        public void RemoveItemFromSet(string setId, string item) { db.SetRemove(setId, item); }

        public HashSet<string> GetAllItemsFromSet(string setId) { return new HashSet<string>(Strings(db.SetMembers(setId))); }

        public bool SetContainsItem(string setId, string item) { return db.SetContains(setId, item); }

        public long GetSetCount(string setId) { return db.SetLength(setId); }

        /// <summary>Adds the member or changes its score; true if it was new.</summary>
        public bool AddItemToSortedSet(string setId, string value, double score) { return db.SortedSetAdd(setId, value, score); }

        public bool RemoveItemFromSortedSet(string setId, string value) { return db.SortedSetRemove(setId, value); }

        public long GetSortedSetCount(string setId, double fromScore, double toScore) { return db.SortedSetLength(setId, fromScore, toScore); }

        public IDictionary<string, double> GetRangeWithScoresFromSortedSetByLowestScore(string setId, double fromScore, double toScore, int? skip, int? take)
        {
            return Range(setId, fromScore, toScore, skip, take, Order.Ascending);
        }

        public IDictionary<string, double> GetRangeWithScoresFromSortedSetByHighestScore(string setId, double fromScore, double toScore, int? skip, int? take)
        {
            return Range(setId, fromScore, toScore, skip, take, Order.Descending);
        }

        private IDictionary<string, double> Range(string setId, double fromScore, double toScore, int? skip, int? take, Order order)
        {
            var entries = db.SortedSetRangeByScoreWithScores(setId, fromScore, toScore, Exclude.None, order, skip ?? 0, take ?? -1);
            var result = new Dictionary<string, double>();
            foreach (var entry in entries)
                result[entry.Element] = entry.Score;
            return result;
        }

        public void AddItemToList(string listId, string value) { db.ListRightPush(listId, value); }

        public void PrependItemToList(string listId, string value) { db.ListLeftPush(listId, value); }

        public List<string> GetAllItemsFromList(string listId) { return Strings(db.ListRange(listId)); }

        /// <summary>Removes every occurrence of the value; returns how many were removed.</summary>
        public long RemoveItemFromList(string listId, string value) { return db.ListRemove(listId, value); }

        /// <summary>Takes the last item of the list; null when it is empty.</summary>
        public string PopItemFromList(string listId) { return db.ListRightPop(listId); }

        public void TrimList(string listId, int keepStartingFrom, int keepEndingAt) { db.ListTrim(listId, keepStartingFrom, keepEndingAt); }

        public long GetListCount(string listId) { return db.ListLength(listId); }

        public IRedisPipeline CreatePipeline()
        {
            return new QueuedPipeline(this);
        }
    }
}
