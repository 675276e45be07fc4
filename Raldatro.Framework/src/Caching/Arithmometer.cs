using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Repositories.Extended;

namespace Raldatro.Framework.Caching
{
    /// <summary>
    /// Counters kept per id in a Redis hash: one hash per id, one field per counter.
    /// </summary>
    public interface IArithmometer
    {
        /// <summary>The counters of <paramref name="id"/> as the properties of a new T (by field name).</summary>
        T Get<T>(string id) where T : new();

        T[] Get<T>(string[] ids) where T : new();

        /// <summary>Counter <paramref name="field"/> of <paramref name="id"/>; 0 when not set.</summary>
        long Get(string id, string field);

        /// <summary>Adds <paramref name="count"/> to counter <paramref name="field"/> of <paramref name="id"/>; returns the new value.</summary>
        long Increment(string id, string field, uint count);

        /// <summary>Takes <paramref name="count"/> from counter <paramref name="field"/> of <paramref name="id"/>; returns the new value.</summary>
        long Decrement(string id, string field, uint count);

        /// <summary>Drops every counter of <paramref name="id"/>.</summary>
        void Remove(string id);
    }

    /// <summary>
    /// The counters of <typeparamref name="TEntity"/>: hash "&lt;type full name&gt;.Arithmometer:&lt;id&gt;"
    /// on the Redis server of connection name "Arithmometer:&lt;type full name&gt;".
    /// </summary>
    public class ArithmometerFactory<TEntity> : IArithmometer
    {
        private static readonly string ConnectionName = "Arithmometer:" + typeof(TEntity).FullName;
        private static readonly string Prefix = typeof(TEntity).FullName + ".Arithmometer";

        private static string HashId(string id)
        {
            return Prefix + ":" + id;
        }

        public T Get<T>(string id) where T : new()
        {
            var client = RedisConnection.GetClient(ConnectionName);
            var result = new T();
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                var value = client.GetValueFromHash(HashId(id), property.Name);
                if (value != null)
                    property.SetValue(result, Convert.ChangeType(value, property.PropertyType), null);
            }
            return result;
        }

        public T[] Get<T>(string[] ids) where T : new()
        {
            return ids.Select(Get<T>).ToArray();
        }

        public long Get(string id, string field)
        {
            var value = RedisConnection.GetClient(ConnectionName).GetValueFromHash(HashId(id), field);
            return value == null ? 0 : long.Parse(value);
        }

        public long Increment(string id, string field, uint count)
        {
            return RedisConnection.GetClient(ConnectionName).IncrementValueInHash(HashId(id), field, count);
        }

        public long Decrement(string id, string field, uint count)
        {
            return RedisConnection.GetClient(ConnectionName).IncrementValueInHash(HashId(id), field, -(long)count);
        }

        public void Remove(string id)
        {
            RedisConnection.GetClient(ConnectionName).Remove(HashId(id));
        }
    }
}
