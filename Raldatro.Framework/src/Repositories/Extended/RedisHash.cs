namespace Raldatro.Framework.Repositories.Extended
{
    /// <summary>
    /// A Redis hash, named "&lt;connection name&gt;:&lt;hash id&gt;" (as CommandSend writes its command
    /// parameters), or after the connection name alone without a hash id.
    /// </summary>
    public class RedisHash
    {
        private readonly string connectionName;
        private readonly string hashId;

        public RedisHash(string connectionName)
        {
            this.connectionName = connectionName;
            this.hashId = connectionName;
        }

        public RedisHash(string connectionName, string hashId)
        {
            this.connectionName = connectionName;
            this.hashId = connectionName + ":" + hashId;
        }

        /// <summary>The value of field <paramref name="key"/>, or null.</summary>
        public string Get(string key)
        {
            return RedisConnection.GetClient(connectionName).GetValueFromHash(hashId, key);
        }

        public bool Contains(string key)
        {
            return RedisConnection.GetClient(connectionName).HashContainsEntry(hashId, key);
        }

        /// <summary>Sets field <paramref name="key"/>; true if the field was new.</summary>
        public bool Set(string key, string value)
        {
            return RedisConnection.GetClient(connectionName).SetEntryInHash(hashId, key, value);
        }

        /// <summary>Removes field <paramref name="key"/>; false if there was none.</summary>
        public bool Remove(string key)
        {
            return RedisConnection.GetClient(connectionName).RemoveEntryFromHash(hashId, key);
        }

        public long Count()
        {
            return RedisConnection.GetClient(connectionName).GetHashCount(hashId);
        }
    }
}
