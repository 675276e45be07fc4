/*
 * Sets the account type on a user's sort configuration, which is obtained from
 * GpsUserSortConfigBll.LoadOrAdd. It reports whether the commit affected any rows.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class SetAccountTypeBll
    {
        public bool SetAccountType(Guid id, int type)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            //创建仓库
            var accRep = repFactory.CreateGpsUserSortConfig();
            var config = new GpsUserSortConfigBll();
            var model = config.LoadOrAdd(id);
            // Casting an int to an enum does not check the value, so numbers outside AccountType's
            // members are stored as given.
            model.AccountType = (AccountType)type;
            accRep.Update(model);
            return repFactory.GetUnitOfWork().Commit() > 0;
        }
    }
}
