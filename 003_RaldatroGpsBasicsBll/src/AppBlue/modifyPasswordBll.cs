using Raldatro.LocationService.Infrastructure;
using System.Linq;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：修改设备登录密码
    /// </summary>
    public class modifyPasswordBll
    {
        /// <summary>
        /// 保存设备的新密码；成功为1，设备不存在或没有保存为0
        /// </summary>
        public int modifyPasswordByMacid(string macid, string newPwd)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsUser();
            var user = repository.Query().FirstOrDefault(row => row.macid == macid);
            if (user == null)
                return 0;
            user.pass = newPwd;
            repository.Update(user);
            return repositoryFactory.GetUnitOfWork().Commit() > 0 ? 1 : 0;
        }
    }
}
