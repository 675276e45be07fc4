/*
 * Returns the Ip stored in the GpsUserSortConfig record loaded by id. It gives an empty string
 * both when no record exists and when the stored Ip is null or empty, so callers never receive
 * null.
 */
using System;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 获取客户端的登录IP
    /// </summary>
   public class GetAccountIpBll
    {
        public string GetAccountIp(Guid id)
        {
            string ip = "";
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepositoryLoad<GpsUserSortConfig,Guid> gpsDept=factory.CreateGpsUserSortConfig();
            GpsUserSortConfig referrerModel = gpsDept.Load(id);
            if (referrerModel != null)
                ip = string.IsNullOrEmpty(referrerModel.Ip)?"":referrerModel.Ip;
            return ip;
        }
    }
}
