namespace Raldatro.LocationService.Dtos
{
    /// <summary>
    /// This holds three plain string identifiers for a battery unit. Nothing here parses them, so
    /// any format passes through.
    /// </summary>
    public class BMSSNDto
    {
        /// <summary>
        /// bms版本
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// bms sn
        /// </summary>
        public string BMS_SN { get; set; }
        /// <summary>
        /// 电池包 sn
        /// </summary>
        public string Pack_SN { get; set; }
    }
}
