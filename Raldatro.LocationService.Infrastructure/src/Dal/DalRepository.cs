using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DBAccess.Context;
using Raldatro.Framework.Data;
using Raldatro.Framework.Infrastructure;

namespace Raldatro.LocationService.Infrastructure.Dal
{
    /// <summary>
    /// The store of one table. Query reads the table's rows and queries them in memory; Insert,
    /// Update and Delete wait for the unit of work's Commit.
    /// </summary>
    public class DalRepository<TEntity> : IRepository<TEntity, int> where TEntity : class, new()
    {
        readonly DalUnitOfWork unitOfWork;

        public DalRepository(DalUnitOfWork unitOfWork)
        {
            this.unitOfWork = unitOfWork;
        }

        public IQueryable<TEntity> Query()
        {
            using (var db = new DataRaldatroVMSDataContext())
                return db.GetTable<TEntity>();
        }

        public IPageResult<TEntity> Page(int currentPage, int pageSize, Func<IQueryable<TEntity>, IQueryable<TEntity>> order, Expression<Func<TEntity, bool>> where)
        {
            return PageQuery<TEntity>.Page(Query(), currentPage, pageSize, order, where);
        }

        public IPageWhere<TEntity> Page()
        {
            return new PageQuery<TEntity>(Query());
        }

        public TEntity Load(int id)
        {
            return Load((object)id);
        }

        public TEntity Load(object id)
        {
            using (var db = new DataRaldatroVMSDataContext())
                return db.Load<TEntity>(id);
        }

        public TEntity[] Load(IEnumerable<int> ids)
        {
            return ids.Select(Load).Where(e => e != null).ToArray();
        }

        public void Insert(TEntity entity)
        {
            unitOfWork.Enqueue(db => db.Insert(entity));
        }

        public void Update(TEntity entity)
        {
            unitOfWork.Enqueue(db => db.Update(entity));
        }

        public void Delete(TEntity entity)
        {
            unitOfWork.Enqueue(db => db.Delete(entity));
        }
    }
}
