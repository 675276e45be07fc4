using System;

namespace Raldatro.GpsModel.Reports
{
    /// <summary>
    /// 超速数据: one speeding record, stored as "StartTime,EndTime,Speed".
    /// </summary>
    public class SpeedData
    {
        public long StartTime { get; set; }

        public long EndTime { get; set; }

        public double Speed { get; set; }

        public static SpeedData ToObject(string data)
        {
            var item = data.Split(',');
            int i = 0;
            var speedData = new SpeedData();
            speedData.StartTime = long.Parse(item[i++]);
            speedData.EndTime = long.Parse(item[i++]);
            speedData.Speed = double.Parse(item[i++]);
            return speedData;
        }
    }
}
