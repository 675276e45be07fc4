/*
 * Defines OBD code shapes keyed by sysId. GetCurCodeV3Dto joins a system title and count with each
 * code's texts and a fraction. GetCurCodeV3_SystitleDto and GetCurCodeV3_SysCurDecDto split that
 * into a system header and its code rows, which can be matched by sysId.
 */
namespace Raldatro.LocationService.Dtos.CarHardWare
{
    public class GetCurCodeV3Dto
    {
        public int id { get; set; }
        public string sysId { get; set; }
        public string obdcode { get; set; }
        public string obdcodestr { get; set; }
        public string obddescription { get; set; }
        public string obddescription_en { get; set; }
        public string obdTitle { get; set; }
        public int obdCount { get; set; }
        public int fraction { get; set; }
    }

    public class GetCurCodeV3_SystitleDto
    {
        public string sysId { get; set; }
        public string obdTitle { get; set; }
        public int obdCount { get; set; }
    }
    public class GetCurCodeV3_SysCurDecDto
    {
        public string sysId { get; set; }
        public string obdcode { get; set; }
        public string obdcodestr { get; set; }
        public string obddescription { get; set; }
        public string obddescription_en { get; set; }
    }

    public class ObdCodeDictDto
    {
        public string obdcode { get; set; }
        public string obdcodestr { get; set; }
        public string obddescription { get; set; }
    }

    /// <summary>
    /// Unlike the other classes in this file, obdcode is an int here, so leading zeros or letters
    /// in a code cannot be held as they are.
    /// </summary>
    public class GetObdFalueCodeListDto
    {
        public int obdcode { get; set; }
        public string obdcodestr { get; set; }
        public string obddescription { get; set; }
    }
}
