using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 注册客户能力Dto
    /// </summary>
    public class RegisterCustomerDto
    {
        /// <summary>客户名/角色名</summary>
        public string name { set; get; }
        /// <summary>所属服务商Id</summary>
        public Guid schoolId { set; get; }
        /// <summary>登录账户名</summary>
        public string loginName { set; get; }
        /// <summary>登录密码</summary>
        public string pwd { set; get; }
        /// <summary>账户角色</summary>
        public int grade { set; get; }
        /// <summary>客户电话</summary>
        public string phohe { set; get; }
        /// <summary>客户邮箱</summary>
        public string email { set; get; }
        /// <summary>客户QQ</summary>
        public string qq { set; get; }
        /// <summary>客户ICQ</summary>
        public string icq { set; get; }
        /// <summary>客户MSN</summary>
        public string msn { set; get; }
        /// <summary>Skype</summary>
        public string skype { set; get; }
        /// <summary>短信通知手机号码</summary>
        public string sms { set; get; }
        /// <summary>客户地址</summary>
        public string addr { set; get; }
        /// <summary>客户联系人</summary>
        public string contact { set; get; }
    }
}
