using System;
using Newtonsoft.Json;
using Raldatro.Framework.Repositories.Extended;

namespace Raldatro.Framework.Caching
{
    /// <summary>
    /// Values of <typeparamref name="TEntity"/> cached by id for a while.
    /// </summary>
    public interface ICached<TId, TEntity>
    {
        /// <summary>The cached value, or the default when none is cached.</summary>
        TEntity Get(TId id);

        void Set(TId id, TEntity value, TimeSpan expire);
    }

    public interface ICachedFactory
    {
        ICached<TId, TEntity> Create<TId, TEntity>();
    }

    /// <summary>
    /// Caches in Redis (connection name "Cached"), as JSON under "&lt;type full name&gt;.Cached:&lt;id&gt;".
    /// </summary>
    public class CachedFactory : ICachedFactory
    {
        public ICached<TId, TEntity> Create<TId, TEntity>()
        {
            return new RedisCached<TId, TEntity>();
        }

        private class RedisCached<TId, TEntity> : ICached<TId, TEntity>
        {
            private const string ConnectionName = "Cached";

            private static string Key(TId id)
            {
                return typeof(TEntity).FullName + ".Cached:" + Convert.ToString(id);
            }

            public TEntity Get(TId id)
            {
                var json = RedisConnection.GetClient(ConnectionName).GetValue(Key(id));
                return json == null ? default(TEntity) : JsonConvert.DeserializeObject<TEntity>(json);
            }

            public void Set(TId id, TEntity value, TimeSpan expire)
            {
                RedisConnection.GetClient(ConnectionName).SetEntry(Key(id), JsonConvert.SerializeObject(value), expire);
            }
        }
    }
}
