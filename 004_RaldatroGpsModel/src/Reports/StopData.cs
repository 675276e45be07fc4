using Newtonsoft.Json;

namespace Raldatro.GpsModel.Reports
{
    /// <summary>
    /// 一次停留；缓存中以 JSON 存放，多条以 ; 分隔
    /// </summary>
    public class StopData
    {
        /// <summary>
        /// 开始时间(GPS时间戳)
        /// </summary>
        public long BeginDate { get; set; }
        /// <summary>
        /// 结束时间(GPS时间戳)
        /// </summary>
        public long EndDate { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lon { get; set; }

        /// <summary>
        /// 解析缓存中的一条记录(JSON)
        /// </summary>
        public static StopData ToObject(string value)
        {
            return JsonConvert.DeserializeObject<StopData>(value);
        }
    }
}
