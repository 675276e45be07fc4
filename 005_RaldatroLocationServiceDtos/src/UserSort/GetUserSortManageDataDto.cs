using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 企业个人账户数据的Dto
    /// </summary>
    public class GetUserSortManageDataDto
    {
        /// <summary>用户Id</summary>
        public Guid id { get; set; }
        /// <summary>登录账户名</summary>
        public string login_name { get; set; }
        /// <summary>账户名称</summary>
        public string name { get; set; }
        /// <summary>地址</summary>
        public string address { get; set; }
        /// <summary>联系人</summary>
        public string contact { get; set; }
        /// <summary>联系电话</summary>
        public string phone { get; set; }
        /// <summary>旗下客户数</summary>
        public int? number { get; set; }
        /// <summary>旗下设备数</summary>
        public int TotalNumber { get; set; }

        /// <summary>账户角色</summary>
        public int grade { get; set; }
        /// <summary>添加时间</summary>
        public String addTime { get; set; }
    }
}
