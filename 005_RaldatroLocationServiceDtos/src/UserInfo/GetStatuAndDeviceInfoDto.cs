namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// gsmlevel is a byte, so signal strength must fit 0 to 255. The status fields are int codes
    /// not listed here. tempC, powerV and speed default to 0 when unset, indistinguishable from a
    /// real zero reading.
    /// </summary>
    public class GetStatuAndDeviceInfoDto
    {
        /// <summary>
        /// 信号强度 
        /// </summary>
        public byte gsmlevel { set; get; }

        /// <summary>
        /// 定位状态
        /// </summary>
        public int gpsLocationStatus { set; get; }

        /// <summary>
        /// 电话
        /// </summary>
        public string linktel { set; get; }

        /// <summary>
        /// 温度
        /// </summary>
        public double tempC { set; get; }

        /// <summary>
        /// 电源电压
        /// </summary>
        public double powerV { set; get; }

        /// <summary>
        /// 下次保养里程
        /// </summary>
        public double sendNextMantanceMil { set; get; }

        /// <summary>
        /// 速度
        /// </summary>
        public double speed { set; get; }
        /// <summary>
        /// 后备箱状态
        /// </summary>
        public int trunkstStatus { set; get; }
        /// <summary>
        /// 发动机状态
        /// </summary>
        public int engineStatus { set; get; }
        /// <summary>
        /// 车窗状态
        /// </summary>
        public int doorAndWindowsStatus { set; get; }
        /// <summary>
        /// 灯光状态
        /// </summary>
        public int lightingStatus { set; get; }
        /// <summary>
        /// 锁车状态
        /// </summary>
        public int lockStatus { set; get; }
        /// <summary>
        /// 天窗状态
        /// </summary>
        public int skylightStatus { set; get; }
        /// <summary>
        /// 车门状态
        /// </summary>
        public int carDoor { set; get; }
        /// <summary>
        /// 车牌
        /// </summary>
        public string plateNumber { set; get; }
        /// <summary>
        /// 密钥
        /// </summary>
        public string bleRootKey { set; get; }
    }
}
