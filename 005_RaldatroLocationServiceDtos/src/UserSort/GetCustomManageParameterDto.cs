/*
 * Carries the parameters of a paged customer query: a text filter, page size and page, customer
 * and service-provider ids, and a time range.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 查询客户通用参数
    /// </summary>
    public class GetCustomManageParameterDto
    {
        /// <summary>客户名、企业名 、账号、联系人、电话</summary>
        public string info { get; set; }

        /// <summary>每页显示多少条信息</summary>
        public int ppage { get; set; }
        /// <summary>keyid</summary>
        public Guid custid { get; set; }

        /// <summary>服务商Id</summary>
        public Guid school_id { get; set; }

        /// <summary>当前页</summary>
        public int currentPage { get; set; }
        /// <summary>
        /// cPage is a string next to the int currentPage; nothing in this class relates the two.
        /// </summary>
        public string cPage { get; set; }

        /// <summary>客户数量（页数）</summary>
        public int total { get; set; }
        /// <summary>开始时间</summary>
        public DateTime BeginTime { get; set; }
        /// <summary>结束时间</summary>
        public DateTime EndTime { get; set; }
    }
}
