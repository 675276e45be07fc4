/*
 * A name and integer value pair, one per city in a statistic.
 */
namespace Raldatro.LocationService.Dtos.Statistics
{
    public class StatisticForCityDto
    {
        public string name { get; set; }
        public int value { get; set; }
    }
}
