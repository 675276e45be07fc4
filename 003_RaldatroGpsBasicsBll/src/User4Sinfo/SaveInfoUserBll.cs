/*
 * Stores the messaging account and password for a customer group in remindTemplate. It updates the
 * row keyed by SortID when one exists, inserts a new row otherwise, and then commits.
 */
using System;
using System.Linq;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;
using DBAccess.Entity;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    public class SaveInfoUserBll
    {
        public bool SaveInfoUser(SaveInfoUser dto)
        {
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>(); 

            var gpsuserDal = dalFactory.CreateDal<remindTemplate>();
            var gpsuserData = gpsuserDal.Query().Where(o => o.SortID == dto.custId);

            // Count runs the filtered query once to choose between update and insert; the update
            // branch then runs the same filter a second time.
            if (gpsuserData.Count() > 0)
            { 
                // Single throws when more than one template shares this SortID, so the update path
                // needs at most one row per custId.
                var setData = gpsuserDal.Query().Where(o => o.SortID == dto.custId).Single();
                setData.infoAccount = dto.infoAccount;
                setData.infoPassowrd = dto.infoPassword;

                gpsuserDal.Update(setData);
            }
            else
            {
                remindTemplate info = new remindTemplate();
                info.SortID = dto.custId;
                info.infoAccount = dto.infoAccount;
                info.infoPassowrd = dto.infoPassword;
                gpsuserDal.Insert(info);
            }

            // Returns true only when the commit reports a positive count of affected rows.
            if (dalFactory.GetUnitOfWork().Commit() > 0)
                return true;
            return false;
        }
    }
}
