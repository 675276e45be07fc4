/*
 * Holds one location report: a GPS fix with its report, heartbeat and server times, a second
 * coordinate pair with its base-station time, speed, precision, and an ExtandDto of device status
 * values.
 */
namespace Raldatro.LocationService.Dtos.UserSort
{
    public class GetCarLocationGABDto
    {
        public GetCarLocationGABDto()
        {
            // Extand is created here, so a new instance never has a null Extand unless a caller
            // sets one.
            Extand = new ExtandDto();
        }

        public double Lat { set; get; }

        public double Lon { set; get; }
        /// <summary>
        /// GPS 上报的时间
        /// </summary>
        public long Gpstime { set; get; }

        public long HeartTime { set; get; }
        /// <summary>
        /// 服务器接受到的时间
        /// </summary>
        public long ServiceTime { set; get; }

        /// <summary>
        /// Llat and Llon are a second coordinate pair, kept apart from Lat and Lon.
        /// </summary>
        public double Llat { set; get; }

        public double Llon { set; get; }
        /// <summary>
        /// 基站上报时间
        /// </summary>
        public long LBSTime { set; get; }

        public double Speed { set; get; }

        public int Precision { set; get; }

        public ExtandDto Extand { set; get; }
    }

    public class ExtandDto
    {
        /// <summary>
        /// 信号强度
        /// </summary>
        public int SignalType { set; get; }

        public double BetteryV { set; get; }
        /// <summary>
        /// 计步器
        /// </summary>
        public double StepNumber { set; get; }
        /// <summary>
        /// 状态码
        /// </summary>
        public string Describe { set; get; }

        /// <summary>
        /// Statenumber and Statebit are strings, so any bit or number parsing happens outside this
        /// class.
        /// </summary>
        public string Statenumber { set; get; }

        public string Statebit { set; get; }
    }
}
