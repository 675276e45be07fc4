/*
 * Describes an IMEI import: macids as one string and macidAry as an array, plus target objectID,
 * macname, remark and ip.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    public class ImportIMEIDto
    {
        public string macids { get; set; }
        public Guid objectID { get; set; }
        public string macname { get; set; }
        public string[] macidAry { get; set; }

        public string remark { get; set; }
        public string ip { get; set; }
    }
}
