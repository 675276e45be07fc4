using System;

namespace Raldatro.LocationService.Dtos.RegistereDtos
{
    /// <summary>
    /// Device added under the user sort sortid, with its vehicle data.
    /// </summary>
    public class MoveDeviceDtoSimple
    {
        public Guid sortid { get; set; }
        public string macid { get; set; }
        public string Platenumber { get; set; }
        public string VINNumber { get; set; }
        public string EngineNumber { get; set; }
        public string fullName { get; set; }
        public string Models { get; set; }
        public string QRcodeId { get; set; }
    }
}
