/*
 * Pairs a visitor-flow text with its add time. It is written as flow,time, and ToObject reads the
 * two fields back in that order.
 */
using System;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// 访客流量
    /// </summary>
    public class VisitorsFlowData
    {
        /// <summary>
        /// 访客流量
        /// </summary>
        public string VisitorsFlow { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public long AddTime { get; set; }

        public string ToFormatString()
        {
            return string.Format("{0},{1}", VisitorsFlow, AddTime);
        }

        public static VisitorsFlowData ToObject(string data)
        {
            var item = data.Split(',');
            int i = 0;
            var uploadTimes = new VisitorsFlowData();
            // The flow text must be free of commas, since the line is split on commas and item 1
            // must hold the time.
            uploadTimes.VisitorsFlow = item[i++];
            uploadTimes.AddTime = long.Parse(item[i++]);
            return uploadTimes;
        }
    }
}
