/*
 * Computes home page device totals for a login and every user sort beneath it. It collects the
 * sort ids first, then their devices, and counts expired devices locally. The three-day offline
 * count is delegated to UserEquipmentListBLL.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Optimization.EquipmentList;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.RiskControl;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.RiskControl
{
    public class HomeQuery
    {
       public HomeQueryDto Get(Guid login_id)
        {
            var repositoryFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();

            IRepository<GpsUser, Guid> gpsUserRepository = repositoryFactory.CreateGpsUser();
            IRepository<GpsUserSort, Guid> gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
            GpsStatusBll gpsStatusBll = new GpsStatusBll();
            // A sort is included if it is the login itself, a direct child, or has the login
            // anywhere in its ParentPath.
            List<Guid> userSortList = gpsUserSortRepository.Query().Where(row => row.Id == login_id || row.ParentID == login_id || row.ParentPath.Contains(login_id)).Select(row => row.Id).ToList();
            // Only macid and blockdate are projected, which is all the counts below need.
            var gpsUser = gpsUserRepository.Query().Where(row => userSortList.Contains(row.SortID)).Select(row => new { macid = row.macid, blockdate = row.blockdate }).ToList();
            HomeQueryDto data = new HomeQueryDto(); 
            // A device counts as expired when its blockdate is at or before now in UTC.
            data.deviceTotalExpired = gpsUser.Where(row => row.blockdate <= DateTime.UtcNow).Count();
            UserEquipmentListBLL ueBll = new UserEquipmentListBLL();
            // This window starts exactly 72 hours ago rather than at midnight as in
            // GetOperatingStatisticsBll. It ends 25 minutes ago.
            data.deviceTotalOfflineThreeDays = (int)ueBll.GetCount(login_id, DateTime.UtcNow.AddDays(-3).GetTime(), DateTime.UtcNow.AddMinutes(-25).GetTime());
            data.deviceTotalCount = gpsUser.Count();
            return data;
        }
    }
}
