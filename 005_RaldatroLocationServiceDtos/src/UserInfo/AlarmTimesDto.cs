/*
 * Holds one Macid with its long Count; plain data, no logic.
 */
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class AlarmTimesDto
    {
        public string Macid { get; set; }
        public long Count { get; set; }
    }
}
