using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 设置账户所处的时区
    /// </summary>
    public class SetTimeZonesBll
    {
        /// <summary>
        /// 时区为整数小时（如8、-5）；不是整数时不保存，返回false
        /// </summary>
        public bool SetTimeZones(Guid objectid, string timeZone)
        {
            int zone;
            if (!int.TryParse(timeZone, out zone) || zone < -12 || zone > 14)
                return false;
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var config = new GpsUserSortConfigBll().LoadOrAdd(objectid);
            config.TimeZone = zone;
            repositoryFactory.CreateGpsUserSortConfig().Update(config);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }
    }
}
