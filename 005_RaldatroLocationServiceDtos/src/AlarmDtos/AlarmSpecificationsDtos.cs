/*
 * Gives two flat shapes of one alarm record. AlarmSpecificationsDto keeps classify as an int and
 * has Notea. AlarmSpecificationsToExcel holds classify as a string and has Address in place of
 * Notea. Neither type refers to the other, and no conversion between them is defined here.
 */
using System;

namespace Raldatro.LocationService.Dtos.AlarmDtos
{
    public class AlarmSpecificationsDto
    {
        public Guid id { get; set; }
        public string fullname { get; set; }
        public int classify { get; set; }
        public double lon { get; set; }
        public double lat { get; set; }
        public DateTime addtime { get; set; }
        public DateTime ptime { get; set; }
        public int status { get; set; }
        public double speed { get; set; }
        public string macid { get; set; }
        public Guid userid { get; set; }
        public string macname { get; set; }

        public int NumberId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Notea { get; set; }
    }

    /// <summary>
    /// Same fields as above except classify and the last column, so a row copied across must turn
    /// the int classify into text.
    /// </summary>
    public class AlarmSpecificationsToExcel
    {
        public Guid id { get; set; }
        public string fullname { get; set; }
        public string classify { get; set; }
        public double lon { get; set; }
        public double lat { get; set; }
        public DateTime addtime { get; set; }
        public DateTime ptime { get; set; }
        public int status { get; set; }
        public double speed { get; set; }
        public string macid { get; set; }
        public Guid userid { get; set; }
        public string macname { get; set; }

        public int NumberId { get; set; }
        public string Address { get; set; }
    }
}
