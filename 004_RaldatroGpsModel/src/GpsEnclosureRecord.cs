using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsModel.States;
using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GpsEnclosureRecord：围栏记录模型
    /// </summary>
    public class GpsEnclosureRecord
    {
        /// <summary>
        /// Only Addtime is set, in UTC. Id is not generated here and stays Guid.Empty until it is
        /// assigned.
        /// </summary>
        public GpsEnclosureRecord() => Addtime = DateTime.UtcNow;

        /// <summary>
        /// 主键
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gps设备Id
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// Gps绑定的车牌号
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// gps设备对应的纬度
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// Gps设备对应的经度
        /// </summary>
        public double Lon { get; set; }

        /// <summary>
        /// 记录创建时间
        /// </summary>
        public DateTime Addtime { get; set; }

        /// <summary>
        /// 当时Gps设备速度
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// Gps设备的当前对应的方向
        /// </summary>
        public double Dir { get; set; }

        /// <summary>
        /// 围栏名称
        /// </summary>
        public string EnclosureName { get; set; }

        /// <summary>
        /// 围栏Id
        /// </summary>
        public string EnclosureId { get; set; }

        /// <summary>
        /// 围栏类型
        /// </summary>
        public FenceTypeEnum FenceType { get; set; }

        /// <summary>
        /// 驶出或者驶入
        /// </summary>
        public EnclosureType State { get; set; }
    }
}
