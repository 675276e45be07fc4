/*
 * Overwrites the stored password of the account with the given user name. ResetPassWordWMS returns
 * true only when the account exists and the commit affects rows. An unknown name or any exception
 * (which is logged) gives false.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class ResetPassWordWMSBll
    {
        public bool ResetPassWordWMS(string userName, string pwd)
        {
            try
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
                var gpsUserSortEntity = gpsUserSortRepository.Query().FirstOrDefault(c => c.username == userName);
                if (gpsUserSortEntity == null)
                {
                    return false;
                }
                // The new password is stored exactly as passed in, with no transformation in this
                // method.
                gpsUserSortEntity.password = pwd;
                gpsUserSortRepository.Update(gpsUserSortEntity);
                return repositoryFactory.GetUnitOfWork().Commit() > 0;
            }
            catch (Exception e)
            {
                Logger.Error(e.ToString());
            }
            return false;
        }
    }
}
