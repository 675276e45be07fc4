/*
 * Pairs a numeric Value with a GsmLevel; both are doubles.
 */
namespace Raldatro.LocationService.Dtos.GsmLevelConfig
{
    public class GsmLevelConfigDto
    {
        public double Value { set; get; }

        public double GsmLevel { set; get; }
    }
}
