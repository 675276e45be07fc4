using DBAccess.Entity;
using Raldatro.Framework.Infrastructure;

namespace Raldatro.LocationService.Infrastructure.Dal
{
    /// <summary>
    /// The stores of the SQL database over DBAccess's DataRaldatroVMSDataContext. Every store made
    /// by one factory queues its changes on the factory's unit of work.
    /// </summary>
    public class DalFactory : IDalFactory
    {
        readonly DalUnitOfWork unitOfWork = new DalUnitOfWork();

        public IRepository<TEntity, int> CreateDal<TEntity>() where TEntity : class, new()
        {
            return new DalRepository<TEntity>(unitOfWork);
        }

        public IRepository<gpsuser, int> CreateGpsUser()
        {
            return CreateDal<gpsuser>();
        }

        public IRepository<gpsusersort, int> CreateGpsUserSort()
        {
            return CreateDal<gpsusersort>();
        }

        public IUnitOfWork GetUnitOfWork()
        {
            return unitOfWork;
        }
    }
}
