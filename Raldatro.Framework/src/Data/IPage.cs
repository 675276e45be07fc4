using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Raldatro.Framework.Data
{
    /// <summary>
    /// One page of rows and the number of rows that matched.
    /// </summary>
    public interface IPageResult<TEntity>
    {
        int TotalCount { get; }
        IList<TEntity> List { get; }
    }

    /// <summary>
    /// First step of a paged query: filters.
    /// </summary>
    public interface IPageWhere<TEntity>
    {
        IPageWhere<TEntity> Where(Expression<Func<TEntity, bool>> where);
        IPageOrder<TEntity> OrderBy<TKey>(Expression<Func<TEntity, TKey>> key);
        IPageOrder<TEntity> OrderByDescending<TKey>(Expression<Func<TEntity, TKey>> key);
    }

    /// <summary>
    /// Second step of a paged query: the order.
    /// </summary>
    public interface IPageOrder<TEntity>
    {
        IPageSize<TEntity> Size(int pageSize);
    }

    /// <summary>
    /// Last step of a paged query, the total given back through an out parameter.
    /// </summary>
    public interface IPageGet<TEntity>
    {
        /// <summary>Rows of page <paramref name="currentPage"/> (from 1); <paramref name="total"/> is the number of matching rows.</summary>
        IList<TEntity> GetResult(out int total, int currentPage);
    }

    /// <summary>
    /// Last step of a paged query, the total given back through a ref parameter.
    /// </summary>
    public interface IPageSize<TEntity> : IPageGet<TEntity>
    {
        IList<TEntity> GetResult(ref int total, int currentPage);
    }
}
