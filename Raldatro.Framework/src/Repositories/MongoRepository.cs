using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Raldatro.Framework.Data;
using Raldatro.Framework.Infrastructure;
using MongoDB.Driver;

namespace Raldatro.Framework.Repositories
{
    /// <summary>
    /// A store of <typeparamref name="TEntity"/> in the MongoDB table that the context maps it
    /// to. Reads go to the database at once; Insert, Update and Delete wait for the unit of
    /// work's Commit.
    /// </summary>
    public class MongoRepository<TEntity, TId> : IRepository<TEntity, TId>
    {
        private readonly MongoContext context;
        private readonly MongoMapping<TEntity> mapping;

        public MongoRepository(MongoContext context)
        {
            this.context = context;
            mapping = context.GetMapping<TEntity>();
        }

        private MongoCollection<TEntity> Collection
        {
            get { return context.GetCollection<TEntity>(); }
        }

        public void Insert(TEntity entity)
        {
            context.Enqueue(() => { Collection.Insert(entity); return 1; });
        }

        /// <summary>Replaces the stored entity with the same key (or adds it) at Commit.</summary>
        public void Update(TEntity entity)
        {
            context.Enqueue(() => { Collection.Save(entity); return 1; });
        }

        public void Delete(TEntity entity)
        {
            var id = mapping.Key(entity);
            context.Enqueue(() => Collection.RemoveById(id) ? 1 : 0);
        }

        public TEntity Load(TId id)
        {
            return Collection.FindOneById(id);
        }

        public TEntity Load(object id)
        {
            return Load((TId)id);
        }

        /// <summary>The entities found for these keys, as a query by id finds them: keys with none are left out.</summary>
        public TEntity[] Load(IEnumerable<TId> ids)
        {
            var collection = Collection;
            return ids.Select(id => collection.FindOneById(id)).Where(entity => entity != null).ToArray();
        }

        public IQueryable<TEntity> Query()
        {
            return Collection.AsQueryable();
        }

        public IPageResult<TEntity> Page(int currentPage, int pageSize, Func<IQueryable<TEntity>, IQueryable<TEntity>> order, Expression<Func<TEntity, bool>> where)
        {
            return PageQuery<TEntity>.Page(Query(), currentPage, pageSize, order, where);
        }

        public IPageWhere<TEntity> Page()
        {
            return new PageQuery<TEntity>(Query());
        }

        /// <summary>Runs <paramref name="action"/> on the driver's collection now, outside the unit of work.</summary>
        public void DoNow(Action<MongoCollection<TEntity>> action)
        {
            action(Collection);
        }
    }
}
