/*
 * Lists one named point by Guid Id, int PointType and Lat/Lon coordinates as doubles.
 */
using System;

namespace Raldatro.LocationService.Dtos.UserSort
{
    public class GetPledgeListDto
    {
        public Guid Id { set; get; }
        public int PointType { set; get; }
        public string PledgeName { set; get; }
        public double Lat { set; get; }
        public double Lon { set; get; }
    }
}
