/*
 * Loads a GpsUserSort by id through GpsUserSortBll and uses its grade either to find the matching
 * System_Role or as the returned user type.
 */
using Raldatro.GpsBasicsBll.Account;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class JudgeUserPowersBll
    {
        /// <summary>
        /// 获取用户权限列表
        /// </summary>
        /// <param name="sortid"></param>
        /// <returns></returns>
        public System_Role JudgeModular(Guid sortid)
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateGpsUserSort();
            // The grade of the loaded sort selects the role through System_RoleBll.LoadByUserType.
            // A missing sort returns null before any role lookup.
            var model = new GpsUserSortBll().Load(sortid);
            if (model == null) return null;
            return new System_RoleBll().LoadByUserType(model.grade);
        }

        /// <summary>
        /// 获取用户类型
        /// </summary>
        /// <param name="sortid"></param>
        /// <returns></returns>
        public int GetUserType(Guid sortid)
        {
            IRepositoryFactory rFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = rFactory.CreateGpsUserSort();
            var model = new GpsUserSortBll().Load(sortid);
            // A missing sort returns 0, which callers cannot tell apart from a stored grade of 0.
            if (model == null) return 0;
            return model.grade;
        }
    }
}
