namespace Raldatro.LocationService.Dtos.AppBlue
{
    /// <summary>
    /// Latest position and state of one device. All values are strings, and empty means not
    /// reported.
    /// </summary>
    public class pzxDto
    {
        public string lat { get; set; }

        public string lng { get; set; }

        public string speed { get; set; }

        public string gpstime { get; set; }

        /// <summary>
        /// ACC状态
        /// </summary>
        public string accState { get; set; }

        /// <summary>
        /// 海拔
        /// </summary>
        public string height { get; set; }

        /// <summary>
        /// 方向
        /// </summary>
        public string dir { get; set; }

        /// <summary>
        /// 区块时间
        /// </summary>
        public string blockdate { get; set; }

        /// <summary>
        /// 更新时间 （版本时间+16分钟）
        /// </summary>
        public string updtime { get; set; }

        /// <summary>
        /// 设备名
        /// </summary>
        public string platenumber { get; set; }

        /// <summary>
        /// DeviceDto documents "car" as the vehicle value for objico.
        /// </summary>
        public string objico { get; set; }

        public string macid { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string addr { get; set; }

        /// <summary>
        /// 是否在线0：在线 其他不在线
        /// </summary>
        public string offline { get; set; }


        /// <summary>
        /// The spelling betteryV is part of the serialized field name, so renaming it changes the
        /// payload.
        /// </summary>
        public string betteryV { get; set; }

        public string lockcnt { get; set; }


        public string doorState { get; set; }

    }
}
