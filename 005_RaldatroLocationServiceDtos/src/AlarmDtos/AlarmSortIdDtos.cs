/*
 * Carries one device's platenumber, its macid and two long values, latPtime and timedifference, as
 * plain properties.
 */
namespace Raldatro.LocationService.Dtos.AlarmDtos
{
    public class AlarmSortIdDtos
    {
        public string platenumber { get; set; }

        public string macid { get; set; }

        public long latPtime { get; set; }


        public long timedifference { get; set; }
    }
}
