/*
 * Pairs a temperature text with its add time. It is written as temps,time and parsed back by
 * position.
 */
using System;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// 温度统计
    /// </summary>
    public class TempData
    {
        /// <summary>
        /// 温度
        /// </summary>
        public string Temps { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public long AddTime { get; set; }

        public string ToFormatString()
        {
            return string.Format("{0},{1}", Temps, AddTime);
        }

        public static TempData ToObject(string data)
        {
            var item = data.Split(',');
            int i = 0;
            var uploadTimes = new TempData();
            // Temps is kept as raw text. It must not contain a comma, or AddTime would be read
            // from part of it.
            uploadTimes.Temps = item[i++];
            uploadTimes.AddTime = long.Parse(item[i++]);
            return uploadTimes;
        }
    }
}
