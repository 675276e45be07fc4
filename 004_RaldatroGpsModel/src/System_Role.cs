using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_Role: 系统角色数据模型
    /// </summary>		
    public class System_Role
    {
        /// <summary>
        /// Initialises both lists so IsAuthority and LoginSession.CamOperation can call Contains
        /// without a null check. Monitor starts at 0 rather than null.
        /// </summary>
        public System_Role()
        {
            // Empty means the role has no role types listed.
            UserTypeList = new List<int>();
            // Empty means the role grants no operation authority, so IsAuthority returns false for
            // every type.
            OperationAuthority = new List<OperationAuthorityType>();
            // Monitor is explicitly set to 0, so a new role has a value here instead of null.
            Monitor = new int?(0);
        }

        /// <summary>
        /// ID		
        /// </summary>		
        public Guid Id { get; set; }
        /// <summary>
        /// 权限大小		
        /// </summary>		
        public int Usertype { get; set; }

        /// <summary>
        /// 角色集合		
        /// </summary>		
        public List<int> UserTypeList { get; set; }

        /// <summary>
        /// 权限集合		
        /// </summary>		
        public List<OperationAuthorityType> OperationAuthority { set; get; }

        /// <summary>
        /// 拥有权限
        /// </summary>
        /// <param name="authorityType">需要权限类型</param>
        public bool IsAuthority(OperationAuthorityType authorityType) => OperationAuthority.Contains(authorityType);
       
        /// <summary>
        /// 角色别名	
        /// </summary>		
        public string Translation { get; set; }
        /// <summary>
        /// 角色描述		
        /// </summary>		
        public string Describe { get; set; }
        /// <summary>
        /// 弃用		
        /// </summary>		
        [Obsolete("弃用",false)]
        public int? Dealer { get; set; }
        /// <summary>
        /// 弃用		
        /// </summary>		
        [Obsolete("弃用", false)]
        public int? Dealer4s { get; set; }
        /// <summary>
        /// 监控权限
        /// </summary>		
        public int? Monitor { get; set; }
        /// <summary>
        /// 弃用		
        /// </summary>		
        [Obsolete("弃用", false)]
        public int? BS { get; set; }
    }
}
