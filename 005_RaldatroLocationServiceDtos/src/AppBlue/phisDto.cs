/*
 * One track point with coordinates, speed, dir, height, accState and gpstime, all held as strings.
 */
namespace Raldatro.LocationService.Dtos.AppBlue
{
    public class phisDto
    {
        public string height { get; set; }

        public string accState { get; set; }

        public string gpstime { get; set; }

        public string speed { get; set; }

        public string lat { get; set; }

        public string lng { get; set; }

        public string dir { get; set; }
    }
}
