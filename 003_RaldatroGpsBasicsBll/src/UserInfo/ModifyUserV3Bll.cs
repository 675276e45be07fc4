/*
 * Renames a device's user record, optionally also setting a new SIM number, but only when the
 * caller's Guid matches the record's SortID; both methods return the commit count from the unit of
 * work.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Web;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class ModifyUserV3Bll
    {

        public Int32 GetModifyUser(string macid, string fullName, Guid id)
        {
            var reposi = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var iRepository = reposi.CreateGpsUser();

            // Single throws unless exactly one user has this macid.
            var gpsUser = iRepository.Query().Where(row => row.macid == macid).Single();
            int result = 0;
            // The Guid is compared with SortID, not with the user's Id; on a mismatch no change is
            // made, but Commit still runs and its count is returned as is.
            if (id.Equals(gpsUser.SortID))
            {
                gpsUser.fullName = fullName;
                iRepository.Update(gpsUser);
            }
            return result = reposi.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// 修改设备及终端号
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="fullName"></param>
        /// <param name="sim"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public Int32 GetModifyUserAndSim(string macid, string fullName,string sim, Guid id)
        {
            var reposi = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var iRepository = reposi.CreateGpsUser();

            // Same lookup and SortID check as GetModifyUser; fullName and sim are changed together
            // or not at all.
            var gpsUser = iRepository.Query().Where(row => row.macid == macid).Single();
            int result = 0;
            if (id.Equals(gpsUser.SortID))
            {
                gpsUser.fullName = fullName;
                gpsUser.sim = sim;
                iRepository.Update(gpsUser);
            }
            return result = reposi.GetUnitOfWork().Commit();
        }

    }
}
