/*
 * Pairs an air-quality text with its add time and turns them into the line quality,time and back.
 */
using System;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// 空气质量
    /// </summary>
    public class AirQualityData
    {
        /// <summary>
        /// 空气质量
        /// </summary>
        public string AirQuality { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public long AddTime { get; set; }

        public string ToFormatString()
        {
            return string.Format("{0},{1}", AirQuality,AddTime);
        }

        public static AirQualityData ToObject(string data)
        {
            var item = data.Split(',');
            int i = 0;
            var uploadTimes = new AirQualityData();
            // The quality text is taken as it is. A comma inside it would shift the time into the
            // wrong field and make long.Parse fail.
            uploadTimes.AirQuality = item[i++];
            uploadTimes.AddTime = long.Parse(item[i++]);
            return uploadTimes;
        }
    }
}
