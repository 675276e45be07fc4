namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// obdcode is nullable here, unlike in SetObdCodeDto, so a stored row may carry only the text
    /// code.
    /// </summary>
    public class GetObdCodeDto
    {
        /// <summary>
        /// custid
        /// </summary>
        public int custid { get; set; }

        /// <summary>
        /// OBD代码
        /// </summary>
        public int? obdcode { get; set; }

        /// <summary>
        /// Obd描述
        /// </summary>
        public string obddescription { get; set; }

        /// <summary>
        /// Text form of the OBD code; it can be set even when obdcode is null.
        /// </summary>
        public string obdcodestr { get; set; }
    }
}
