using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// Circular fence of a device: centre, radius in metres, status (a DefenceStatusEnum value).
    /// </summary>
    public class CircularFenceDto
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        public string MacId { get; set; }
        public string MapType { get; set; }
        public string FenceName { get; set; }
        public double Lat { get; set; }
        public double Lng { get; set; }
        public int Radius { get; set; }
        public int Height { get; set; }
        public int Status { get; set; }
    }
}
