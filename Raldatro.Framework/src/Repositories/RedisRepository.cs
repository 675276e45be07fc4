using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Raldatro.Framework.Data;
using Raldatro.Framework.Infrastructure;

namespace Raldatro.Framework.Repositories
{
    /// <summary>
    /// A store of <typeparamref name="TEntity"/> in Redis: each entity is JSON under
    /// "urn:&lt;type full name&gt;:&lt;key&gt;", and the set "ids:&lt;type full name&gt;" lists the keys.
    /// Reads go to Redis at once; Insert, Update and Delete wait for the unit of work's Commit.
    /// </summary>
    public class RedisRepository<TEntity, TId> : IRepositoryLoad<TEntity, TId>
    {
        private readonly RedisContext context;
        private readonly Func<TEntity, TId> key;

        public RedisRepository(RedisContext context)
        {
            this.context = context;
            key = context.GetKey<TEntity, TId>();
        }

        protected RedisContext Context
        {
            get { return context; }
        }

        private static string IdsKey
        {
            get { return "ids:" + typeof(TEntity).FullName; }
        }

        protected static string EntryKey(TId id)
        {
            return "urn:" + typeof(TEntity).FullName + ":" + Convert.ToString(id);
        }

        /// <summary>Writes the entity now, to expire after <paramref name="expire"/> if given.</summary>
        protected void Write(TEntity entity, TimeSpan? expire)
        {
            var id = key(entity);
            var json = JsonConvert.SerializeObject(entity);
            if (expire.HasValue)
                context.Client.SetEntry(EntryKey(id), json, expire.Value);
            else
                context.Client.SetEntry(EntryKey(id), json);
            context.Client.AddItemToSet(IdsKey, Convert.ToString(id));
        }

        public void Insert(TEntity entity)
        {
            context.Enqueue(() => { Write(entity, null); return 1; });
        }

        public void Update(TEntity entity)
        {
            context.Enqueue(() => { Write(entity, null); return 1; });
        }

        /// <summary>Removes the entity; null (a missing row that Load(ids) kept in its place) is passed over.</summary>
        public void Delete(TEntity entity)
        {
            if (entity == null)
                return;
            var id = key(entity);
            context.Enqueue(() =>
            {
                context.Client.RemoveItemFromSet(IdsKey, Convert.ToString(id));
                return context.Client.Remove(EntryKey(id)) ? 1 : 0;
            });
        }

        public TEntity Load(TId id)
        {
            return Read(context.Client.GetValue(EntryKey(id)));
        }

        public TEntity Load(object id)
        {
            return Load((TId)id);
        }

        public TEntity[] Load(IEnumerable<TId> ids)
        {
            var keys = ids.Select(EntryKey).ToList();
            if (keys.Count == 0)
                return new TEntity[0];
            return context.Client.GetValues(keys).Select(Read).ToArray();
        }

        /// <summary>Every stored entity (those that expired are left out).</summary>
        public IQueryable<TEntity> Query()
        {
            var keys = context.Client.GetAllItemsFromSet(IdsKey).Select(id => "urn:" + typeof(TEntity).FullName + ":" + id).ToList();
            if (keys.Count == 0)
                return new List<TEntity>().AsQueryable();
            return context.Client.GetValues(keys).Where(v => v != null).Select(Read).ToList().AsQueryable();
        }

        public IPageResult<TEntity> Page(int currentPage, int pageSize, Func<IQueryable<TEntity>, IQueryable<TEntity>> order, Expression<Func<TEntity, bool>> where)
        {
            return PageQuery<TEntity>.Page(Query(), currentPage, pageSize, order, where);
        }

        public IPageWhere<TEntity> Page()
        {
            return new PageQuery<TEntity>(Query());
        }

        private static TEntity Read(string json)
        {
            return json == null ? default(TEntity) : JsonConvert.DeserializeObject<TEntity>(json);
        }
    }
}
