namespace Raldatro.GpsModel.WeiXin
{
    using System;
    /// <summary>
    /// 接TA分享记录
    /// 
    /// </summary>
    public class PickSomebodyUpShare
    {
        /// <summary>
        /// id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 被查找人的设备信息
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 车辆位置纬度
        /// </summary>
        public double? Lat { get; set; }
        /// <summary>
        /// 车辆位置经度
        /// </summary>
        public double? Lon { get; set; }
        /// <summary>
        /// 接TA失效时间
        /// </summary>
        public DateTime? OutTime { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
    }
}
