namespace Raldatro.GpsModel.GuanAibao
{
    using System;
    /// <summary>
    /// 设备静音时段
    /// </summary>
    public class EquipmentQuietTime
    {
        /// <summary>
        /// 序列化后的时段0000-2359
        /// </summary>
        public EquipmentQuietTime()
        {
            Id = Guid.NewGuid();
        }
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 静音开始时段
        /// </summary>
        public int BeginTime { get; set; }
        /// <summary>
        /// 静音结束时段
        /// </summary>
        public int EndTime { get; set; }
        /// <summary>
        /// 周几（二进制标识）
        /// </summary>
        public int WeekRepeat { get; set; }
        /// <summary>
        ///  开关
        /// </summary>
        public int Onoff { get; set; }
        /// <summary>
        /// 格式化2400 返回24:00
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string QuietTimeFormat(int time)
        {
            // The time is HHMM with the last two digits as minutes. For example, 2400 gives
            // "24:00" and 730 gives "7:30". The hours are not zero-padded.
            var hh = time / 100;
            var ss = time - hh * 100;
            return string.Format("{0}:{1:d2}", hh, ss);
        }
    }
}
