using System;

namespace Raldatro.LocationService.Dtos.OtherConfig
{
    /// <summary>
    /// Safety file of a phone number; Isexist is 1 when it existed before, 0 when it was just made.
    /// </summary>
    public class SafetyFilePhoneDto
    {
        public Guid Id { get; set; }
        public int Isexist { get; set; }
    }
}
