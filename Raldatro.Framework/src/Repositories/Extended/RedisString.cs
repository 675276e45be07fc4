using System;

namespace Raldatro.Framework.Repositories.Extended
{
    /// <summary>
    /// String values on the Redis server of a connection name.
    /// </summary>
    public class RedisString
    {
        private readonly string connectionName;

        public RedisString(string connectionName)
        {
            this.connectionName = connectionName;
        }

        /// <summary>The value at <paramref name="key"/>, or null when there is none.</summary>
        public string Get(string key)
        {
            return RedisConnection.GetClient(connectionName).GetValue(key);
        }

        /// <summary>Adds <paramref name="value"/> to the end of the value at <paramref name="key"/> (made if missing).</summary>
        public void Append(string key, string value)
        {
            RedisConnection.GetClient(connectionName).AppendToValue(key, value);
        }

        public bool ExpireEntryIn(string key, TimeSpan expireIn)
        {
            return RedisConnection.GetClient(connectionName).ExpireEntryIn(key, expireIn);
        }
    }
}
