using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Raldatro.Framework.Repositories.Extended;
using ServiceStack.Redis;

namespace Raldatro.Framework.Repositories
{
    /// <summary>
    /// A group of entity types kept in Redis. A mapping class derives from this and registers
    /// each type with Add and the member that keys it. The server is the one of connection name
    /// "Redis" (see RedisConnection).
    /// </summary>
    public class RedisContext : RepositoryContext
    {
        private readonly Dictionary<Type, Delegate> keys = new Dictionary<Type, Delegate>();
        private IRedisClient client;

        protected void Add<TEntity, TId>(Expression<Func<TEntity, TId>> key)
        {
            lock (keys)
                keys[typeof(TEntity)] = key.Compile();
        }

        internal Func<TEntity, TId> GetKey<TEntity, TId>()
        {
            Delegate key;
            lock (keys)
                keys.TryGetValue(typeof(TEntity), out key);
            var typed = key as Func<TEntity, TId>;
            if (typed == null)
                throw new InvalidOperationException(typeof(TEntity).FullName + " is not mapped by " + typeof(TId).Name + " in " + GetType().FullName);
            return typed;
        }

        internal IRedisClient Client
        {
            get { return client ?? (client = RedisConnection.GetClient(RedisConnection.DefaultName)); }
        }
    }
}
