using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Raldatro.Framework.Data
{
    public class PageResult<TEntity> : IPageResult<TEntity>
    {
        public PageResult(int totalCount, IList<TEntity> list)
        {
            TotalCount = totalCount;
            List = list;
        }

        public int TotalCount { get; private set; }
        public IList<TEntity> List { get; private set; }
    }

    /// <summary>
    /// A paged query over any IQueryable: Where, then OrderBy, Size and GetResult.
    /// </summary>
    public class PageQuery<TEntity> : IPageWhere<TEntity>, IPageOrder<TEntity>, IPageSize<TEntity>
    {
        private IQueryable<TEntity> query;
        private int pageSize;

        public PageQuery(IQueryable<TEntity> query)
        {
            this.query = query;
        }

        /// <summary>Page <paramref name="currentPage"/> (from 1) of the rows that match, in the given order.</summary>
        public static IPageResult<TEntity> Page(IQueryable<TEntity> query, int currentPage, int pageSize, Func<IQueryable<TEntity>, IQueryable<TEntity>> order, Expression<Func<TEntity, bool>> where)
        {
            if (where != null)
                query = query.Where(where);
            var rows = query.ToList().AsQueryable();
            var ordered = order != null ? order(rows) : rows;
            return new PageResult<TEntity>(rows.Count(), ordered.Skip((currentPage - 1) * pageSize).Take(pageSize).ToList());
        }

        public IPageWhere<TEntity> Where(Expression<Func<TEntity, bool>> where)
        {
            query = query.Where(where);
            return this;
        }

        public IPageOrder<TEntity> OrderBy<TKey>(Expression<Func<TEntity, TKey>> key)
        {
            query = query.OrderBy(key);
            return this;
        }

        public IPageOrder<TEntity> OrderByDescending<TKey>(Expression<Func<TEntity, TKey>> key)
        {
            query = query.OrderByDescending(key);
            return this;
        }

        public IPageSize<TEntity> Size(int pageSize)
        {
            this.pageSize = pageSize;
            return this;
        }

        public IList<TEntity> GetResult(ref int total, int currentPage)
        {
            var rows = query.ToList();
            total = rows.Count;
            return rows.Skip((currentPage - 1) * pageSize).Take(pageSize).ToList();
        }

        IList<TEntity> IPageGet<TEntity>.GetResult(out int total, int currentPage)
        {
            total = 0;
            return GetResult(ref total, currentPage);
        }
    }
}
