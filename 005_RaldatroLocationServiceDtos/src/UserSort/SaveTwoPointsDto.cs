/*
 * Saves one named point for a UserId: Lat/Lon doubles, int Radius, AlertType, PointType and
 * TimeoutDwellTime, plus Remarks and mapType strings.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    public class SaveTwoPointsDto
    {
        public Guid UserId { get; set; }
        public string PledgeName { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public int Radius { set; get; }
        public int AlertType { set; get; }
        public int PointType { set; get; }
        public int TimeoutDwellTime { set; get; }
        public string Remarks { set; get; }
        public string mapType { set; get; }
    }
}
