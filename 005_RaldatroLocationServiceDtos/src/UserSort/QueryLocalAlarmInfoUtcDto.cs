namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// id is a decimal and user_id may be null. Both times are longs, and classifyDescribe is an
    /// int despite its name.
    /// </summary>
    public class QueryLocalAlarmInfoUtcDto
    {
        /// <summary>
        /// 偏移量
        /// </summary>
        public double course { get; set; }
        /// <summary>
        /// 定位状态信息
        /// </summary>
        public string gps_status { get; set; }
        /// <summary>
        /// Gps时间
        /// </summary>
        public long gps_time { get; set; }
        /// <summary>
        /// 表Id
        /// </summary>
        public decimal id { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double jingdu { get; set; }
        /// <summary>
        /// 接受时间
        /// </summary>
        public long send_time { get; set; }
        /// <summary>
        /// 速度
        /// </summary>
        public double speed { get; set; }
        /// <summary>
        /// 当前状态
        /// </summary>
        public int status { get; set; }
        /// <summary>
        /// 警报类型Id
        /// </summary>
        public int type_id { get; set; }
        /// <summary>
        /// 当前账户Id
        /// </summary>
        public int? user_id { get; set; }
        /// <summary>
        /// VIN 号
        /// </summary>
        public string user_name { get; set; }
        /// <summary>
        /// 维度
        /// </summary>
        public double weidu { get; set; }
        /// <summary>
        /// 车机报警描述
        /// </summary>
        public int classifyDescribe { get; set; }
        /// <summary>
        /// 车机名
        /// </summary>
        public string macname { get; set; }
    }
}
