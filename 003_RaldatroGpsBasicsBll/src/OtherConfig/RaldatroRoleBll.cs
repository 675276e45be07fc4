/*
 * Caches System_Role lookups by user type for the lifetime of one RaldatroRoleBll, so resolving
 * roles for many records hits System_RoleBll.LoadByUserType once per user type. A user type with
 * no role is not cached and is looked up again on the next call.
 */
using Raldatro.GpsBasicsBll.Account;
using Raldatro.GpsModel;
using System.Collections.Generic;

namespace Raldatro.GpsBasicsBll.OtherConfig
{
    public class RaldatroRoleBll
    {
        /// <summary>
        /// 角色字点(key userType,value Role)
        /// 为了解决大量单笔数据数据描述问题
        /// </summary>
      public Dictionary<int, System_Role> roleDict = new Dictionary<int, System_Role>();
        /// <summary>
        /// 获取role
        /// </summary>
        /// <param name="userType"></param>
        /// <returns></returns>
        public System_Role GetRole(int userType)
        {
            System_Role role;
            if (roleDict.TryGetValue(userType, out role) == false)
            {
                role = new System_RoleBll().LoadByUserType(userType);
                if (role == null)
                    return null;
                roleDict.Add(userType, role);
            }
            return role;
        }
    }
}
