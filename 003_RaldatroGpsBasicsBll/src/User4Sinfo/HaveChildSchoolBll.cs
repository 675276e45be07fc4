/*
 * Reports whether a group, loaded by Guid through the repository factory's GpsUserSort repository,
 * has child groups, by reading that group's ParentNode flag.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using DBAccess.Entity;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    public class HaveChildSchoolBll
    {
        /// <summary>
        /// 判断是否有子节点
        /// </summary>
        /// <param name="schoolId"></param>
        /// <returns></returns>
        public bool HaveChildSchoolInfo( Guid schoolId)
        {
            //数据库对象
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsusersortDal = repositoryFactory.CreateGpsUserSort();
            //取分组信息
            var gpsusersort = gpsusersortDal.Load(schoolId);

            // The result mirrors ParentNode exactly: true when the flag is set and false
            // otherwise.
            bool flag = true;
            if (!gpsusersort.ParentNode)
                flag = false;
            return flag;
        }
    }
}
