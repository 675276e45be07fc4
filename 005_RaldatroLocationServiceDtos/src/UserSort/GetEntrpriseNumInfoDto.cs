using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 获取服务商详情Dto
    /// </summary>
    public class GetEntrpriseNumInfoDto
    {
        /// <summary>Id</summary>
        public Guid id { set; get; }
        /// <summary>登录账户名</summary>
        public string login_name { get; set; }
        /// <summary>账户角色名</summary>
        public string grade { set; get; }
        /// <summary>客户名</summary>
        public string name { set; get; }
        /// <summary>地址</summary>
        public string address { set; get; }
        /// <summary>联系人</summary>
        public string contact { get; set; }
        /// <summary>电话</summary>
        public string phone { get; set; }
        /// <summary>下级总账户数</summary>
        public Nullable<int> total { set; get; }
        /// <summary>自主注册账户数</summary>
        public int selfNum { set; get; }
        /// <summary>注册码注册账户数</summary>
        public int flatNum { set; get; }
        /// <summary>指派账户数</summary>
        public int supplyNum { set; get; }
        /// <summary>图片</summary>
        public string user_pic { set; get; }
        /// <summary>余额</summary>
        public decimal balance { set; get; }
        /// <summary>服务商设备总量</summary>
        public long TotalQuantity { set; get; }
    }
}
