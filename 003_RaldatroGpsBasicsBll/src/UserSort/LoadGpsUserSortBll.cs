/*
 * Loads an account by id. It returns null for Guid.Empty, and when no stored account matches a
 * non-empty id it returns a new unsaved GpsUserSort carrying only that id.
 */
using System;

using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class LoadGpsUserSortBll
    {
        /// <summary>
        /// 加载账户 如果没有返回实例账户
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GpsUserSort LoadOrDefault(System.Guid id)
        {
            if (Guid.Empty == id)
                return null;
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            GpsUserSort gpsUserSort = repositoryFactory.CreateGpsUserSort().Load(id);
            return gpsUserSort == null ? new GpsUserSort() { Id = id } : gpsUserSort;
        }
    }
}
