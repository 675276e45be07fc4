using System;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// 历史数据块
    /// </summary>
    public class GpsHisState
    {
        /// <summary>
        /// Gps时间
        /// </summary>
        public long GpsTime { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lon { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public string Data { get; set; }

        public string ToFormatString()
        {
            // Coordinates keep at most seven decimals, so 31.123456789 is written as 31.1234568.
            // Data goes last, so a comma inside it is kept on reading.
            return string.Format("{0},{1:0.#######},{2:0.#######},{3}", GpsTime, Lat, Lon, Data);
        }

        public static GpsHisState ToObject(string data)
        {
            // Everything after the third comma becomes Data. For "1,2,3,a,b", Data is "a,b".
            var item = data.Split(new[] { ',' }, 4);
            int i = 0;
            var uploadTimes = new GpsHisState();
            uploadTimes.GpsTime = long.Parse(item[i++]);
            uploadTimes.Lat = double.Parse(item[i++]);
            uploadTimes.Lon = double.Parse(item[i++]);
            uploadTimes.Data = item[i++];
            return uploadTimes;
        }
    }
}
