using System;
using System.Collections.Concurrent;

namespace Raldatro.Framework.ToolKit.Cache
{
    /// <summary>
    /// Values kept in this process's memory for a while, shared by every instance.
    /// </summary>
    public class CacheObjExpirePool
    {
        private static readonly ConcurrentDictionary<string, Tuple<object, DateTime>> Items = new ConcurrentDictionary<string, Tuple<object, DateTime>>();

        /// <summary>The value, or null when none is kept or it has expired.</summary>
        public object Get(string key)
        {
            return Read(Items, key);
        }

        /// <summary>Keeps the value for <paramref name="seconds"/> seconds.</summary>
        public void Set(string key, object value, double seconds)
        {
            Set(key, value, TimeSpan.FromSeconds(seconds));
        }

        public void Set(string key, object value, TimeSpan expire)
        {
            Items[key] = Tuple.Create(value, DateTime.UtcNow + expire);
        }

        internal static T Read<T>(ConcurrentDictionary<string, Tuple<T, DateTime>> items, string key)
        {
            Tuple<T, DateTime> item;
            if (key == null || !items.TryGetValue(key, out item))
                return default(T);
            if (item.Item2 > DateTime.UtcNow)
                return item.Item1;
            items.TryRemove(key, out item);
            return default(T);
        }
    }

    /// <summary>
    /// Entities of <typeparamref name="TEntity"/> kept in this process's memory for a while,
    /// shared by every instance.
    /// </summary>
    public class CacheTntityExpirePool<TEntity>
    {
        private static readonly ConcurrentDictionary<string, Tuple<TEntity, DateTime>> Items = new ConcurrentDictionary<string, Tuple<TEntity, DateTime>>();

        /// <summary>The entity, or the default when none is kept or it has expired.</summary>
        public TEntity Get(string key)
        {
            return CacheObjExpirePool.Read(Items, key);
        }

        /// <summary>Keeps the entity for <paramref name="seconds"/> seconds.</summary>
        public void Set(string key, TEntity value, double seconds)
        {
            Items[key] = Tuple.Create(value, DateTime.UtcNow + TimeSpan.FromSeconds(seconds));
        }
    }
}
