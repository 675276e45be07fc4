using System;

namespace Raldatro.GpsModel.Alarm
{
    /// <summary>
    /// 警报
    /// </summary>
    public class GpsAlarm
    {
        public GpsAlarm()
        {
            // Each alarm gets a new Id, and AddTime is recorded in UTC.
            Id = Guid.NewGuid();
            AddTime = DateTime.UtcNow;
        }

        /// <summary>
        /// 报警ID
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 设备Id
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 位置
        /// </summary>
        public Position Point { get; set; }

        /// <summary>
        /// 速度(km/h)
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// 方向，0~359，正北为0，顺时针
        /// </summary>
        public double Dir { get; set; }

        /// <summary>
        /// GPS时间,UTC
        /// </summary>
        public DateTime Ptime { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public String Notea { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public bool Visited { get; set; }
        /// <summary>
        /// 预警等级
        /// </summary>
        public byte Classify { get; set; }
        /// <summary>
        /// 预警描述
        /// </summary>
        public int ClassifyDescribe { get; set; }
    }
}
