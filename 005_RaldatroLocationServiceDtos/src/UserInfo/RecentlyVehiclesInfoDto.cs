/*
 * Holds one recent vehicle record where every field, including Speed, Odometer, Lat and Lon, is a
 * string, so callers must parse numbers themselves.
 */
namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class RecentlyVehiclesInfoDto
    {
        public string Vehicle { get; set; }

        public string VehicleID { get; set; }

        public string GpsTime { get; set; }

        public string Speed { get; set; }

        public string Odometer { get; set; }

        public string Lat { get; set; }

        public string Lon { get; set; }

        public string Status { get; set; }

        public string PlaceName { get; set; }

        public string AlarmInfo { get; set; }

    }
}
