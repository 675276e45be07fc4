/*
 * Bounds a map area by max and min latitude and longitude, tagged with a mapType string and a
 * sortid Guid.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class LatAndLngDto
    {

        public double maxlat { set; get; }
        public double maxlng { set; get; }
        public double minlat { set; get; }
        public double minlng { set; get; }

        public string mapType { set; get; }
        public Guid sortid { set; get; }
    }
}
