
/*
 * Shares most fields with DeviceDto in UserLoginDto, but drops SortID and objico and adds stel,
 * ctel and enginenumber. Nothing here converts between the two, and every field is a string, dates
 * included.
 */
namespace Raldatro.LocationService.Dtos.AppBlue
{
    public class userListDto
    {
        public string id { get; set; }

        public string macid { get; set; }

        public string pass { get; set; }

        public string platenumber { get; set; }

        public string linkname { get; set; }

        public string linktel { get; set; }

        public string sim { get; set; }

        public string stel { get; set; }

        public string ctel { get; set; }

        /// <summary>
        /// 上次激活日期
        /// </summary>
        public string enginenumber { get; set; }

        /// <summary>
        /// 到期时间
        /// </summary>
        public string blockdate { get; set; }

        public string offline { get; set; }

        public string fullName { get; set; }

        public string health { get; set; }

        public string habits { get; set; }

        public string gpsOnOff { get; set; }
    }
}
