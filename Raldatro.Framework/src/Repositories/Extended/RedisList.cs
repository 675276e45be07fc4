using System.Collections.Generic;

namespace Raldatro.Framework.Repositories.Extended
{
    /// <summary>
    /// A Redis list used as a queue, newest first: Add puts an item at the head, TryPop takes
    /// the oldest from the tail.
    /// </summary>
    public class RedisList
    {
        private readonly string connectionName;
        private readonly string key;

        public RedisList(string connectionName, string key)
        {
            this.connectionName = connectionName;
            this.key = key;
        }

        public void Add(string value)
        {
            RedisConnection.GetClient(connectionName).PrependItemToList(key, value);
        }

        /// <summary>Keeps only the items from index <paramref name="start"/> to <paramref name="end"/> (inclusive, from the head).</summary>
        public void TrimRemove(int start, int end)
        {
            RedisConnection.GetClient(connectionName).TrimList(key, start, end);
        }

        /// <summary>Removes every occurrence of <paramref name="value"/>.</summary>
        public long Remove(string value)
        {
            return RedisConnection.GetClient(connectionName).RemoveItemFromList(key, value);
        }

        /// <summary>All items, newest first.</summary>
        public List<string> GetAll()
        {
            return RedisConnection.GetClient(connectionName).GetAllItemsFromList(key);
        }

        /// <summary>Deletes these keys whole from the list's server.</summary>
        public void RemoveKeys(string[] keys)
        {
            RedisConnection.GetClient(connectionName).RemoveAll(keys);
        }

        public long Count()
        {
            return RedisConnection.GetClient(connectionName).GetListCount(key);
        }

        /// <summary>Takes the oldest item; false when the list is empty.</summary>
        public bool TryPop(out string value)
        {
            value = RedisConnection.GetClient(connectionName).PopItemFromList(key);
            return value != null;
        }
    }
}
