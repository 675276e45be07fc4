/*
 * Deletes gpsSendInfo rows whose integer ids arrive as a comma-separated string, then loads the
 * GpsUserSort for receive_id, passes it to Update and commits. It returns 0 when at least one row
 * was deleted and null otherwise, and experienceState gates both steps.
 */
using DBAccess.Entity;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class DeleteUserAllMsgBll
    {
        protected bool experienceState = true;

        public int? DeleteUserAllMsgInfo(Guid receive_id, string deleteID)
        {
            IDalFactory dalfactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var dalGpsSendInfo = dalfactory.CreateDal<gpsSendInfo>();

            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUserSort();

            int? result = new int?(0);

            string[] idsArry = deleteID.Split(',');

            List<int> deleteList = new List<int>();
            foreach (var item in idsArry)
            {
                // int.Parse throws on a non-numeric or empty entry, so nothing is deleted in that
                // case.
                deleteList.Add(int.Parse(item));
            }

            if (experienceState)
            {
                var deleteMsg = dalGpsSendInfo.Query().Where(row => deleteList.Contains(row.id)).ToList();
                foreach (var info in deleteMsg)
                {
                    dalGpsSendInfo.Delete(info);
                    // The count only selects the branch below; it is never returned.
                    result++;
                }
            }

            if (result > 0 && experienceState)
            {
                var obj = repository.Load(receive_id);
                repository.Update(obj);
                factory.GetUnitOfWork().Commit();
                result = 0;
            }
            else
            {
                // Also reached when experienceState is false, so null covers both no matching rows
                // and the disabled case.
                result = null;
            }
            return result;
        }
    }
}
