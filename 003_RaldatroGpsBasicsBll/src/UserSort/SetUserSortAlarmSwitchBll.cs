using System;
using Raldatro.GpsModel;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 增加了报警的设置
    /// </summary>
    public class SetUserSortAlarmSwitchBll
    {
        public bool SetUserSort(Guid sortid, int alarmSwitch)
        {
            var repositoryFactory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<Raldatro.LocationService.Infrastructure.IRepositoryFactory>();
            var repo = repositoryFactory.CreateGpsUserSort();
            var usersort = repo.Load(sortid);
            // Only a value of exactly 1 turns alarms on; 0, negative numbers and values such as 2
            // all turn them off.
            usersort.alarmSwitch = (alarmSwitch > 0 ? (alarmSwitch == 1 ? true : false) : false);
            repo.Update(usersort);
            // Returns true only when the commit reports at least one affected row.
            if (repositoryFactory.GetUnitOfWork().Commit() > 0)
            {
                return true;
            }
            return false;
        }
    }
}
