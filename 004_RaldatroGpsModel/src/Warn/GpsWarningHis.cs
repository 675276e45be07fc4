namespace Raldatro.GpsModel.Warn
{
    using System.Collections.Generic;
    /// <summary>
    /// GPS报警历史
    /// 守护宝历史数据
    /// </summary>
    public class GpsWarningHis
    {
        public GpsWarningHis()
        {
            // The Id follows mac-pt/1000, so warnings from one device within the same second share
            // one record.
            Data = new List<GpsWarn>();
        }
        /// <summary>
        /// 数据标识
        /// mac-pt/1000
        /// 同一设备、同一秒中最多接受1次相同的设备报警数据
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 间隔时间内的报警记录列表
        /// </summary>
        public List<GpsWarn> Data { get; set; }
    }
}
