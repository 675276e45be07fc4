using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Raldatro.Framework.Data;

namespace Raldatro.Framework.Infrastructure
{
    /// <summary>
    /// Writes one changed entity back to its store.
    /// </summary>
    public interface IRepositoryUpdate<TEntity>
    {
        void Update(TEntity entity);
    }

    /// <summary>
    /// Reads a store with LINQ, whole or a page at a time.
    /// </summary>
    public interface IQuery<TEntity>
    {
        IQueryable<TEntity> Query();

        /// <summary>
        /// A page of the rows that match <paramref name="where"/>, in the order that
        /// <paramref name="order"/> gives; <paramref name="currentPage"/> counts from 1.
        /// </summary>
        IPageResult<TEntity> Page(int currentPage, int pageSize, Func<IQueryable<TEntity>, IQueryable<TEntity>> order, Expression<Func<TEntity, bool>> where);

        /// <summary>
        /// Starts a paged query: Where, then OrderBy, Size and GetResult.
        /// </summary>
        IPageWhere<TEntity> Page();
    }

    /// <summary>
    /// A store of entities. Inserts, updates and deletes wait for the unit of work's Commit.
    /// </summary>
    public interface IRepository<TEntity> : IQuery<TEntity>, IRepositoryUpdate<TEntity>
    {
        void Insert(TEntity entity);
        void Delete(TEntity entity);
        /// <summary>The entity with this key (of the store's key type), or null.</summary>
        TEntity Load(object id);
    }

    /// <summary>
    /// A store whose entities are loaded by key.
    /// </summary>
    public interface IRepositoryLoad<TEntity, TId> : IRepository<TEntity>
    {
        /// <summary>The entity with this key, or null.</summary>
        TEntity Load(TId id);
        /// <summary>The entities of these keys: the Redis stores keep a null in place of a key with none, the MongoDB and SQL stores leave it out.</summary>
        TEntity[] Load(IEnumerable<TId> ids);
    }

    public interface IRepository<TEntity, TId> : IRepositoryLoad<TEntity, TId>
    {
    }

    /// <summary>
    /// Applies every change that the stores of one factory have queued.
    /// </summary>
    public interface IUnitOfWork
    {
        /// <summary>Runs the queued changes; returns how many entities they wrote.</summary>
        int Commit();
    }
}
