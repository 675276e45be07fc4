/*
 * Reads System_Role rows through the repository factory. It offers single lookups by user type or
 * by id, and a map from user type to display translation for the types that a given grade lists.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Account
{
    /// <summary>
    /// 当前类用于系统平台用户资料操作(机构用户分工方式)
    /// </summary>
    public class System_RoleBll
    {
        /// <summary>
        /// 根据用户类型查询机构用户分工方式信息
        /// </summary>
        /// <param name="usertype">用户类型</param>
        /// <returns>机构用户分工方式对象</returns>
        public System_Role LoadByUserType(int usertype)
        {
            var factory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUserSort();
            var repository1 = factory.CreateSystem_Role();
            // Returns the first role with a matching Usertype, or null when none exists.
            return repository1.Query().Where(row => row.Usertype == usertype).FirstOrDefault();
        }
        public System_Role LoadById(Guid id)
        {
            IRepositoryFactory factory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUserSort();
            var repository1 = factory.CreateSystem_Role();
            return repository1.Load(id);
        }
        /// <summary>
        /// 获取用户类型集合
        /// </summary>
        /// <param name="grade">用户级别</param>
        /// <returns></returns>
        public Dictionary<int, string> GetTypeList(int grade)
        {
            var factory = Raldatro.LocationService.Infrastructure.ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository1 = factory.CreateSystem_Role();
            Dictionary<int, string> Dictionary = new Dictionary<int, string>();
            // A role whose Usertype equals grade must exist; otherwise FirstOrDefault yields null
            // and reading UserTypeList throws.
            var UserTypeList = repository1.Query().Where(o => o.Usertype == grade).FirstOrDefault().UserTypeList.OrderBy(o => o);
            // All roles are loaded into memory and walked in Monitor order, which sets the
            // insertion order of the result.
            var listRole = repository1.Query().ToList().OrderBy(o => o.Monitor);
            foreach (var item in listRole)
            {
                //UserTypeList表示当前用户类型集合 如100用户:100（机构用；101,102,103）101
                if (UserTypeList.Contains(item.Usertype))
                {
                    if (!string.IsNullOrEmpty(item.Translation))
                    {
                        // Indexer assignment keeps one entry per Usertype, with a later role
                        // overwriting an earlier one. Example: grade 100 listing 101 and 102, with
                        // 101 translated and 102 blank, yields only 101.
                        Dictionary[item.Usertype] = item.Translation;
                    }
                }
            }
            return Dictionary;
        }
    }
}
