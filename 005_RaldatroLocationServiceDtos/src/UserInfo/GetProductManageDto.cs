/*
 * Request and response shapes for a paged product list. GetProductManageParameterDto carries the
 * search text, page and time range, and GetProductManageDto returns one page of
 * GetProductManagelistDto rows with a Summary of paging figures. The response constructor fills
 * rows and summary, so a fresh result is an empty page rather than nulls.
 */
using Raldatro.FastTransaction.Data;
using System;
using System.Collections.Generic;
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class GetProductManagelistDto
    {
        public System.Guid user_id { get; set; }
        public string imei { get; set; }
        public string user_name { get; set; }
        public string phone_num { get; set; }
        public string use_time { get; set; }
        public string car_num { get; set; }
        public int? sale_type { get; set; }
        public string p_type { get; set; }
        /// <summary>
        /// sim卡号
        /// </summary>
        public string sim_id { get; set; }
        /// <summary>
        /// 出厂时间前24位字符串形式
        /// </summary>
        public string factory_date { get; set; }
        /// <summary>
        /// 到期时间前24位字符串形式
        /// </summary>
        public string expire_date { get; set; }
        public string out_time { get; set; }
        /// <summary>
        /// lng, lat, timeZone and sale_type are nullable, so a missing value stays null instead of
        /// reading as 0; for lng and lat, 0 would be a real point.
        /// </summary>
        public double? lng { get; set; }
        public double? lat { get; set; }
        public int? timeZone { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string platenumber { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public string objico { get; set; }
        /// <summary>
        /// 是否可见
        /// </summary>
        public int ViewFlag { get; set; }
    }
    public class GetProductManageParameterDto
    {
        /// <summary>
        /// imei、登陆名、手机号
        /// </summary>
        public string info { get; set; }
        /// <summary>
        /// 时间选择方式
        /// </summary>
        public int ppage { get; set; }
        /// <summary>
        /// 客户Id，系统内部用
        /// </summary>
        public Guid custid { get; set; }
        /// <summary>
        /// When a caller leaves them out, school_id and custid default to Guid.Empty, and BeginTime
        /// and EndTime default to DateTime.MinValue.
        /// </summary>
        public Guid school_id { get; set; }
        /// <summary>
        /// 已经不再使用，请用currentPage做为当前页
        /// </summary>
        [Obsolete("已经不再使用，请用currentPage做为当前页", false)]
        public string cPage { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int currentPage { get; set; }
        /// <summary>
        /// 总数目
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime BeginTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
    }
    public class GetProductManageDto
    {
        public GetProductManageDto()
        {
            rows = new List<GetProductManagelistDto>();
            summary = new Summary();
        }
        public int total { get; set; }
        public List<GetProductManagelistDto> rows { get; set; }
        public Summary summary { get; set; }

    }
    /// <summary>
    /// Nothing here ties totalPageCount to totalCount and pageSize, so whoever fills Summary must
    /// keep them consistent: for example, 45 rows at pageSize 20 span 3 pages.
    /// </summary>
    public class Summary
    {
        public int currentPage { get; set; }
        public int totalCount { get; set; }
        public int totalPageCount { get; set; }
        public int pageSize { get; set; }
    }
}
