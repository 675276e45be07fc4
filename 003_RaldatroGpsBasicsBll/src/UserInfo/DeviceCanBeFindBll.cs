/*
 * Looks up the device user record by macid and reports two 0/1 flags, IsFind and IsBind.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 设备找回业务逻辑实现
    /// </summary>
    public class DeviceCanBeFindBll
    {

        /// <summary>
        /// 返回“我的设备”是否可以找回
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public DeviceCanBeFindDto CanBeFind(string macid)
        {
            // The defaults are IsFind 0 and IsBind 1; an empty macid or an unknown device returns
            // these unchanged.
            var res = new DeviceCanBeFindDto { IsFind = 0, IsBind = 1 };
            if (string.IsNullOrEmpty(macid)) return res;

            var orkService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = orkService.CreateGpsUser();

            var entity = gpsUserRepository.Query().Where(o => o.macid == macid).FirstOrDefault();
            if (entity == null) return res;
            res.IsFind = 1;
            // An oldParentID that is set and not the empty Guid leaves IsBind at 1; otherwise
            // IsBind becomes 0.
            if (entity.oldParentID != null && entity.oldParentID != Guid.Empty) return res;

            res.IsBind = 0;

            return res;

        }
    }
}
