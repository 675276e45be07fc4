using Raldatro.LocationService.Dtos.UserSort;
using System;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 加载登录账户信息
    /// </summary>
    public class LoadUsersortBll
    {
        /// <summary>
        /// 与GetEnterpriseByIDBll相同的账户信息；账户不存在时为null
        /// </summary>
        public GetEnterpriseByIDDto LoadUsersort(Guid id)
        {
            if (new GpsUserSortBll().Load(id) == null)
                return null;
            return new GetEnterpriseByIDBll().GetEnterpriseByID(id);
        }
    }
}
