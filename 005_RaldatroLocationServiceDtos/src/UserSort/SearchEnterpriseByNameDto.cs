using Raldatro.GpsModel.User;
using System;
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>按企业/个人客户名称搜索</summary>
    public class SearchEnterpriseByNameDto
    {
        /// <summary>id</summary>
        public Guid id { get; set; }
        /// <summary>企业客户/个人用户名称</summary>
        public string name { get; set; }
        /// <summary>企业客户联系人</summary>
        public string contact { get; set; }
        /// <summary>企业客户电话</summary>
        public string phone { get; set; }
        /// <summary>登录名</summary>
        public string login_name { get; set; }
        /// <summary>用户pid</summary>
        public Guid pid { get; set; }

        /// <summary>企业客户数量</summary>
        public List<SearchEnterpriseByNameDto> list { get; set; }
    }
}
