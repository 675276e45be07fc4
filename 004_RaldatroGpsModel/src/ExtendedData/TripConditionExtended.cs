namespace Raldatro.GpsModel.ExtendedData
{
    /// <summary>
    /// 行程中的统计数据
    /// </summary>
    public class TripConditionExtended
    {
        /// <summary>
        /// 超速耗油
        /// </summary>
        public int SpeedLimitFuel { get; set; }

        /// <summary>
        /// 超速里程
        /// </summary>

        public int SpeedLimitMil { get; set; }

        /// <summary>
        /// 超速时间
        /// </summary>
        public int SpeedLimitTime { get; set; }

        /// <summary>
        /// 高速
        /// </summary>
        public int HighSpeedFuel { get; set; }

        /// <summary>
        /// 高速里程
        /// </summary>
        public int HighSpeedMil { get; set; }

        /// <summary>
        /// 高速时间
        /// </summary>
        public int HighSpeedTime { get; set; }

        /// <summary>
        /// 中速
        /// </summary>
        public int MediumSpeedFuel { get; set; }

        /// <summary>
        /// 中速里程
        /// </summary>
        public int MediumSpeedMil { get; set; }

        /// <summary>
        /// 中速时间
        /// </summary>
        public int MediumSpeedTime { get; set; }

        /// <summary>
        /// 慢速
        /// </summary>
        public int LowSpeedFuel { get; set; }

        /// <summary>
        /// 慢速里程
        /// </summary>
        public int LowSpeedMil { get; set; }

        /// <summary>
        /// 慢速时间
        /// </summary>
        public int LowSpeedTime { get; set; }

        /// <summary>
        /// 怠速
        /// </summary>
        public int IdleSpeedFuel { get; set; }

        /// <summary>
        /// 怠速时间
        /// </summary>
        public int IdleSpeedTime { get; set; }

        /// <summary>
        /// 尖锐转向计数
        /// </summary>
        public int SharpTurnCount { get; set; }

        /// <summary>
        /// 限速计数
        /// </summary>
        public int SpeedLimitCount { get; set; }

        /// <summary>
        /// 急加速计速
        /// </summary>
        public int FastTrackCount { get; set; }


    }
}
