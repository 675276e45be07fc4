using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// shape_type C, R or P decides how the JSON in shape_param is read. validate_flag true means
    /// the car locks when it crosses the boundary. create_time is text.
    /// </summary>
    public class GetFenceInfoBllDot
    {
        /// <summary>
        /// 围栏ID
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid user_id { get; set; }
        /// <summary>
        /// 形状类型,C：圆；R：矩形；P：多边形
        /// </summary>
        public string shape_type { get; set; }
        /// <summary>
        /// 形状参数,json格式描述形状
        /// </summary>
        public string shape_param { get; set; }
        /// <summary>
        /// alarm_in:进入围栏报警；alarm_out:离开围栏报警
        /// </summary>
        public string alarm_type { get; set; }
        /// <summary>
        /// /备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 越界是否锁车
        /// </summary>
        public bool validate_flag { get; set; }
        /// <summary>
        /// 生成时间
        /// </summary>
        public string create_time { get; set; }
        /// <summary>
        /// phone_num is text.
        /// </summary>
        public string phone_num { get; set; }
    }
}
