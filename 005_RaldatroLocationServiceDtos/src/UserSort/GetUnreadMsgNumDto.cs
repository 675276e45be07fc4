using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 获取客户未读消息数Dto
    /// </summary>
    public class GetUnreadMsgNumDto
    {
        /// <summary>用户Id</summary>
        public Guid id { set; get; }
        /// <summary>客户登录账户名</summary>
        public string login_name { get; set; }
        /// <summary>账户等级</summary>
        public int grade { get; set; }
        /// <summary>客户名称</summary>
        public string name { get; set; }
        /// <summary>客户地址</summary>
        public string address { get; set; }
        /// <summary>联系人</summary>
        public string contact { get; set; }
        /// <summary>用户电话</summary>
        public string phone { get; set; }
        /// <summary>消息总数</summary>
        public int total { get; set; }
        /// <summary>自身消息</summary>
        public int selfNum { get; set; }
        /// <summary>	下级分发</summary>
        public int flatNum { get; set; }
        /// <summary>	供应商推送</summary>
        public int supplyNum { get; set; }
        /// <summary>验证消息数</summary>
        public Nullable<int> validationCount { get; set; }
        /// <summary>审核未处理的验证消息数（所属代理商）</summary>
        public Nullable<int> replyCount { get; set; }
    }
}
