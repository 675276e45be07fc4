namespace Raldatro.LocationService.Dtos.UserSort
{
    /// <summary>
    /// 设备统计
    /// </summary>
    public class GpsUserSortCountDto
    {
        /// <summary>车机总量</summary>
        public long totalMacCount { set; get; }
        /// <summary>车机数</summary>
        public long EquipmentTotalQuantity { set; get; }
        /// <summary>二维码总量</summary>
        public long totalQRCodeCount { set; get; }
        /// <summary>二维码数</summary>
        public long QrCodeTotalQuantity { set; get; }
        /// <summary>SIM卡总量</summary>
        public long totalSIMCount { set; get; }
        /// <summary>SIM卡数</summary>
        public long SimTotalQuantity { set; get; }
        /// <summary>
        /// 出厂总量
        /// </summary>
        public long TotalActivationCount { set; get; }
    }
}
