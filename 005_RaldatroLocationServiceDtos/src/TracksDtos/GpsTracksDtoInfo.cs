/*
 * A compact track point whose GpsTime is a long number rather than a DateTime, carried with speed
 * and heading.
 */
using Raldatro.GpsModel.Tracks;

namespace Raldatro.LocationService.Dtos.TracksDtos
{
    public class GpsTracksDtoInfo
    {
        public double Lon { get; set; }
        public double Lat { get; set; }
        public long GpsTime { get; set; }
        public double Speed { get; set; }
        public double Dir { get; set; }
    }

}
