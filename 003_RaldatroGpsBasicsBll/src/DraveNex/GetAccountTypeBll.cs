using Raldatro.GpsBasicsBll.UserSort;
using System;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 获取账户类型
    /// </summary>
    public class GetAccountTypeBll
    {
        /// <summary>
        /// 账户类型，与SetAccountTypeBll设置的值相同；没有配置时为默认类型
        /// </summary>
        public int GetAccountType(Guid id)
        {
            return (int)new GpsUserSortConfigBll().LoadOrDefault(id).AccountType;
        }
    }
}
