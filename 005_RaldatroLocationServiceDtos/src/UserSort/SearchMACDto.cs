/*
 * Describes one device record for a device search: owning school and user, SIM number, sale and
 * expiry data, device type and time zone.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// school_id and create_time are nullable and may be absent, while userID and timeZone always
    /// hold a value, defaulting to Guid.Empty and 0; service_flag is a string, so its documented
    /// codes 0 to 3 must be compared as text.
    /// </summary>
    public class SearchMACDto
    {
        /// <summary>所属学校</summary>
        public Guid? school_id { get; set; }
        /// <summary>sim数据流量卡编号</summary>
        public string sim_id { get; set; }
        /// <summary>售卖公司</summary>
        public string company { get; set; }
        /// <summary>终端购买者</summary>
        public string userNames { get; set; }
        /// <summary>电话号码</summary>
        public string phone_num { get; set; }
        /// <summary>销售时间</summary>
        public string sale_time { get; set; }
        /// <summary>服务标志 0可售1释出2正常激活数据已导入3出售</summary>
        public string service_flag { get; set; }
        /// <summary>过期时间</summary>
        public string out_time { get; set; }
        /// <summary>添加时间</summary>	
        public DateTime? create_time { get; set; }
        /// <summary>备注</summary>
        public string remark { get; set; }
        /// <summary>用户id</summary>
        public Guid userID { get; set; }
        /// <summary>设备类型ID</summary>
        public string mactype { get; set; }
        /// <summary>到期时间（日期）</summary>
        public string expire_date { get; set; }
        /// <summary>时区</summary>
        public int timeZone { get; set; }
    }
}
