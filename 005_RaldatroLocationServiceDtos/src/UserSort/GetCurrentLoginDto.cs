namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 获取当前用户Dto
    /// </summary>
    public class GetCurrentLoginDto
    {
        /// <summary>Id</summary>
        public System.Guid id { get; set; }
        /// <summary>客户名称</summary>
        public string username { get; set; }
        /// <summary>账户名</summary>
        public string deptname { get; set; }
        /// <summary>用户地址</summary>
        public string addr { get; set; }
        /// <summary>客户联系人</summary>
        public string contact { get; set; }
        /// <summary>企业名称</summary>
        public string company { get; set; }
        /// <summary>客户电话</summary>
        public string tel { get; set; }
    }
}
