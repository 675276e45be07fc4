/*
 * Decides whether a username belongs to an account that passes this check. The account must exist
 * in the user tree, and its config must not mark it with the Lower account type.
 */
using Raldatro.LocationService.Infrastructure;
using System.Linq;
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class CheckIsDraveNexAccountBll
    {
        /// <summary>
        /// 账户存在且不是下级账户时返回true
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool Check(string name)
        {
            var repFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var re = repFactory.CreateGpsUserSort();
            // The first match by username is used; a missing user gives false before any config is
            // read.
            var userSort = re.Query().FirstOrDefault(c => c.username == name);
            if (userSort == null)
            {
                return false;
            }
            else
            {
                Logger.DebugFormat("用户{0}", userSort.Id);
                var configBll = new GpsUserSortConfigBll();
                // Because LoadOrDefault is used, an account without a stored config is judged by
                // the default config's AccountType.
                var config = configBll.LoadOrDefault(userSort.Id);
                Logger.DebugFormat("用户配置{0}", config.AccountType);
                if (config.AccountType == GpsModel.AccountType.Lower)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

    }
}
