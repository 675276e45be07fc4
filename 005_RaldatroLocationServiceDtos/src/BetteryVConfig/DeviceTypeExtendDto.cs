namespace Raldatro.LocationService.Dtos.BetteryVConfig
{
    /// <summary>
    /// Maps an actual device type to the label shown for it.
    /// </summary>
    public class DeviceTypeExtendDto
    {
        /// <summary>
        /// 实际类型
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 显示类型
        /// </summary>
        public string Value { get; set; }
    }
}
