using System;
using Raldatro.GpsModel.MultiMedia;

namespace Raldatro.LocationService.Dtos.OutputDtos
{
    /// <summary>
    /// One message between a user and a device (text, voice or picture); Addtime is Unix milliseconds.
    /// </summary>
    public class CommunicateDataDto
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        public string Target { get; set; }
        public long Addtime { get; set; }
        public string Content { get; set; }
        public TypeEnum InfoType { get; set; }
        public bool IsUser { get; set; }
        public string FileName { get; set; }
        public string Url { get; set; }
    }
}
