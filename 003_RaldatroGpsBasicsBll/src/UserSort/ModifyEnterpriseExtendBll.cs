using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 修改企业的报警扩展设置
    /// </summary>
    public class ModifyEnterpriseExtendBll
    {
        /// <summary>
        /// type为"alarmSwitch"时设置报警开关，否则设置报警声音；值为1时开启，其他值关闭
        /// </summary>
        public bool ModifyEnterprise(int alarmSound, Guid id, string type)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = repositoryFactory.CreateGpsUserSort();
            var userSort = repo.Load(id);
            if (userSort == null)
                return false;
            if (type == "alarmSwitch")
                userSort.alarmSwitch = alarmSound == 1;
            else
                userSort.alarmSound = alarmSound == 1;
            repo.Update(userSort);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }
    }
}
