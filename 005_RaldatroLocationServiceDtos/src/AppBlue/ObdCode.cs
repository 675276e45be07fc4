/*
 * Holds OBD fault-code records as plain string properties with no defaults, so each field stays
 * null until set.
 */
namespace Raldatro.LocationService.Dtos.AppBlue
{
    public class ObdCode
    {
        /// <summary>
        /// 故障值
        /// </summary>
        public string obdcode { get; set; }

        /// <summary>
        /// 故障码简称
        /// </summary>
        public string obdcodestr { get; set; }

        /// <summary>
        /// 故障码名称
        /// </summary>
        public string obddescription { get; set; }
    }

    /// <summary>
    /// Carries the same three strings as ObdCode, declared in a different order.
    /// </summary>
    public class GetCurCodeOldDto
    {
        public string obdcode { get; set; }
        public string obddescription { get; set; }
        public string obdcodestr { get; set; }
    }
}
