/*
 * Holds a device's mileage figures at one GPS time: a minimum, a maximum and a separate Mil value,
 * with nothing computed here.
 */
using System;
using Raldatro;

namespace Raldatro.LocationService.Dtos.GetTracksDtos
{
    public class TracksMilDto
    {
        public string Fullname { get; set; }

        public DateTime GpsTime { get; set; }

        public string Macid { get; set; }

        public double MinMil { get; set; }
        public double MaxMil { get; set; }
        public double Mil { get; set; }
    }
}
