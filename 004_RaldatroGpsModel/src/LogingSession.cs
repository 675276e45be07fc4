using Raldatro.GpsModel.States;
using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_LogingSession
    /// </summary>
    public class LogingSession
    {
        /// <summary>
        /// Only AddTime is set, in UTC. Role stays null, so CamOperation requires Role to be
        /// assigned first.
        /// </summary>
        public LogingSession()
        {
            // UTC time the session object was created.
            AddTime = DateTime.UtcNow;
        }

        /// <summary>
        /// 唯一Id		
        /// </summary>		
        public Guid id { get; set; }

        /// <summary>
        /// 角色断面		
        /// </summary>		
        public int grade { get; set; }

        /// <summary>
        /// 登录类型		
        /// </summary>		
        public LoginTypeEnum LoginType { get; set; }

        /// <summary>
        /// 当前登录时区		
        /// </summary>		
        public double timeZone { get; set; }

        /// <summary>
        /// 页面MDS		
        /// </summary>		
        public string mds { get; set; }
        /// <summary>
        /// 语言（中文、英文、国际化区域）码		
        /// </summary>		
        public string language { get; set; }
        /// <summary>
        /// 来源（ui 弃用改用LoginType）	
        /// </summary>		
        public string apply { get; set; }

        /// <summary>
        /// 登陆IP		
        /// </summary>		
        public string login_ip { get; set; }

        /// <summary>
        /// 最后登陆地址		
        /// </summary>		
        [Obsolete("请勿再使用该字段！", false)]
        public string loginUrl { get; set; }

        /// <summary>
        /// 申请时间		
        /// </summary>		
        public DateTime AddTime { get; set; }

        /// <summary>
        /// 用户持权限		
        /// </summary>		
        public System_Role Role { get; set; }

        /// <summary>
        /// 访问权限
        /// </summary>
        /// <param name="modular">访问的模块类型</param>
        public bool CamOperation(OperationAuthorityType modular) => Role.OperationAuthority.Contains(modular);

        /// <summary>
        /// 是否为体验账户
        /// </summary>
        public bool ExperienceAccount { get; set; }
    }
}
