using System;

namespace Raldatro.LocationService.Dtos.RegistereDtos
{
    /// <summary>
    /// Device moved to the user sort sortid.
    /// </summary>
    public class MoveDeviceDto
    {
        public Guid sortid { get; set; }
        public string fullName { get; set; }
        public string macid { get; set; }
        public string platenumber { get; set; }
    }
}
