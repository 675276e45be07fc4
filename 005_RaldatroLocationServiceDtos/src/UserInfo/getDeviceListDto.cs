namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// Id is an int here, unlike the Guid Id in GetEquipmentListDto. Lon and Lat default to 0 when
    /// unset, which is also a valid coordinate. Extend holds the current speed as a string, and
    /// Hearttime is a string too.
    /// </summary>
    public class getDeviceListDto
    {
        /// <summary>
        /// 设备id
        /// </summary>
        public int Id { set; get; }
        /// <summary>
        /// 设备名称
        /// </summary>
        public string FullName { set; get; }
        /// <summary>
        /// 设备macId
        /// </summary>
        public string Macid { set; get; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string Sim { set; get; }

        /// <summary>
        /// 上次心跳时间
        /// </summary>
        public string Hearttime { set; get; }
        /// <summary>
        /// 最后经度
        /// </summary>
        public double Lon { set; get; }
        /// <summary>
        /// 最后维度
        /// </summary>
        public double Lat { set; get; }
        /// <summary>
        /// 状态
        /// </summary>
        public int State { set; get; }

        /// <summary>
        /// 当前定位速度
        /// </summary>
        public string Extend { get; set; }

        /// <summary>
        /// 最后一次地址
        /// </summary>
        public string Address { get; set; }
    }
}
