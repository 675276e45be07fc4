// Stand-in for the ServiceStack Redis client (ServiceStack.Redis.IRedisClient): only the
// members that the code calls, handing on to StackExchange.Redis.
using System;
using System.Collections.Generic;
using ServiceStack.Redis.Pipeline;

namespace ServiceStack.Redis
{
    public interface IRedisClient
    {
        // strings
        string GetValue(string key);
        List<string> GetValues(List<string> keys);
        T Get<T>(string key);
        void SetEntry(string key, string value);
        void SetEntry(string key, string value, TimeSpan expireIn);
        long AppendToValue(string key, string value);
        bool Remove(string key);
        void RemoveAll(IEnumerable<string> keys);
        bool ExpireEntryIn(string key, TimeSpan expireIn);

        // hashes
        string GetValueFromHash(string hashId, string key);
        bool SetEntryInHash(string hashId, string key, string value);
        bool RemoveEntryFromHash(string hashId, string key);
        long IncrementValueInHash(string hashId, string key, int incrementBy);
        long IncrementValueInHash(string hashId, string key, long incrementBy);
        List<string> GetHashKeys(string hashId);
        bool HashContainsEntry(string hashId, string key);
        long GetHashCount(string hashId);

        // sets
        void AddItemToSet(string setId, string item);
        void RemoveItemFromSet(string setId, string item);
        HashSet<string> GetAllItemsFromSet(string setId);
        bool SetContainsItem(string setId, string item);
        long GetSetCount(string setId);

        // sorted sets
        bool AddItemToSortedSet(string setId, string value, double score);
        bool RemoveItemFromSortedSet(string setId, string value);
        long GetSortedSetCount(string setId, double fromScore, double toScore);
        IDictionary<string, double> GetRangeWithScoresFromSortedSetByLowestScore(string setId, double fromScore, double toScore, int? skip, int? take);
        IDictionary<string, double> GetRangeWithScoresFromSortedSetByHighestScore(string setId, double fromScore, double toScore, int? skip, int? take);

        // lists
        void AddItemToList(string listId, string value);
        void PrependItemToList(string listId, string value);
        List<string> GetAllItemsFromList(string listId);
        long RemoveItemFromList(string listId, string value);
        string PopItemFromList(string listId);
        void TrimList(string listId, int keepStartingFrom, int keepEndingAt);
        long GetListCount(string listId);

        IRedisPipeline CreatePipeline();
    }
}
