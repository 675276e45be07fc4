namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// obdcode holds the numeric form of the code and obdcodestr holds its text form, so both
    /// should describe the same fault.
    /// </summary>
    public class SetObdCodeDto
    {
        /// <summary>
        /// 车辆Id
        /// </summary>
        public int custid { get; set; }

        /// <summary>
        /// Obd类型
        /// </summary>
        public string obdType { get; set; }

        /// <summary>
        /// obd代码
        /// </summary>
        public int obdcode { get; set; }

        /// <summary>
        /// obd描述
        /// </summary>
        public string obddescription { get; set; }

       /// <summary>
       /// obd代码字符
       /// </summary>
        public string obdcodestr { get; set; }
    }
}
