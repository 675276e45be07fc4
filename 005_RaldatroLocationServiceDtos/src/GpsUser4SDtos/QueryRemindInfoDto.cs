/*
 * Filter fields for reminder lookups; sendTime is nullable, so it may be left unset.
 */
using System;

namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    public class QueryRemindInfoDto
    {
       public string macid { get; set; }

       public DateTime? sendTime { get; set; }

       public string phone { get; set; }

       public string infoType { get; set; }
    }
}
