using System;

namespace Raldatro.LocationService.Dtos.OutputDtos
{
    /// <summary>
    /// One message between a user and a device, as kept in the Redis list of that user and target.
    /// </summary>
    public class CommunicateData
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        public string Target { get; set; }
    }
}
