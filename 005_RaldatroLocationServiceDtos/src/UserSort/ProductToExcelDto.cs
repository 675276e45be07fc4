using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// This is an export row. Every date is a string, and id is a reference row number.
    /// </summary>
    public class ProductToExcelDto
    {
        /// <summary>
        /// 参考用的ID
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// 客户名
        /// </summary>
        public String fullName { get; set; }
        /// <summary>
        /// IMEI号
        /// </summary>
        public string imei { get; set; }
        /// <summary>
        /// SIM卡
        /// </summary>
        public string sim { get; set; }
        /// <summary>iccid</summary>
        public string iccid { get; set; }
        /// <summary>
        /// 终端类型
        /// </summary>
        public string macname { get; set; }
        /// <summary>
        /// 出厂时间
        /// </summary>
        public String factory_date { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public String addtime { get; set; }
        /// <summary>
        /// out_time is text, like the other dates in this row.
        /// </summary>
        public String out_time { get; set; }
        /// <summary>
        /// 到期时间
        /// </summary>
        public String blockdate { get; set; }
    }
}
