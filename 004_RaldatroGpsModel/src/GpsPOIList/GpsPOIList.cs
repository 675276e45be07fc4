using System;

namespace Raldatro.GpsModel.GpsPOIList
{
    /// <summary>
    /// 用户兴趣点
    /// </summary>
    public class GpsPOIList
    {
        /// <summary>
        /// 流水Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string POIName { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public int POIType { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lng { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// 添加时间(UTC)
        /// </summary>
        public DateTime Addtime { get; set; }
    }
}
