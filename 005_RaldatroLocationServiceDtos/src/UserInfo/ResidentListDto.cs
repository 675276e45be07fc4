using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// A place where a vehicle usually stays.
    /// </summary>
    public class ResidentListDto
    {
        public Guid Id { get; set; }
        public double Lat { get; set; }
        public double Lon { get; set; }
        public string ResidenceName { get; set; }
        public int ResidenceType { get; set; }
        public int Radius { get; set; }
        public string Remarks { get; set; }
    }
}
