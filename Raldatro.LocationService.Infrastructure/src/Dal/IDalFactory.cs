using DBAccess.Entity;
using Raldatro.Framework.Infrastructure;

namespace Raldatro.LocationService.Infrastructure
{
    /// <summary>
    /// Hands out the stores of the SQL database (DBAccess); callers get it with
    /// ServiceLocator.Instance.GetService&lt;IDalFactory&gt;(). Changes made through the stores of
    /// one factory are written together by GetUnitOfWork().Commit().
    /// </summary>
    public interface IDalFactory
    {
        /// <summary>The store of the entity's table, keyed by its int id.</summary>
        IRepository<TEntity, int> CreateDal<TEntity>() where TEntity : class, new();

        IRepository<gpsuser, int> CreateGpsUser();

        IRepository<gpsusersort, int> CreateGpsUserSort();

        IUnitOfWork GetUnitOfWork();
    }
}
