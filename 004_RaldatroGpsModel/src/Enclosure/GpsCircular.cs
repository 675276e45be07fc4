using System;

namespace Raldatro.GpsModel.Enclosure {
    /// <summary>
    /// A circular fence owned by a user and tied to one device through MacId.
    /// </summary>
    public class GpsCircular {
        public GpsCircular() {
            // The Id and creation time are set at construction, and AddTime is in UTC.
            Id = Guid.NewGuid();
            AddTime = DateTime.UtcNow;
        }
        public Guid Id { get; set; }

        /// <summary>
        /// UserId stays Guid.Empty unless the caller sets it.
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 车辆唯一ID
        /// </summary>
        public string MacId { get; set; }
        /// <summary>
        /// 围栏名称
        /// </summary>
        public string FenceName { get; set; }
        /// <summary>
        /// 布防状态
        /// </summary>
        public DefenceStatusEnum Status { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lng { get; set; }
        /// <summary>
        /// 半径              米/m
        /// </summary>
        public int Radius { get; set; }
        /// <summary>
        /// 有效高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
    }
}
