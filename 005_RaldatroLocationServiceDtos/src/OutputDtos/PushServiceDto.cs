using System;

namespace Raldatro.LocationService.Dtos.OutputDtos
{
    /// <summary>
    /// Push service (platform forwarding) settings; copied by name to and from PushServiceList.
    /// </summary>
    public class PushServiceDto
    {
        public Guid Id { get; set; }
        public string Number { get; set; }
        public string ProtocolType { get; set; }
        public string Name { get; set; }
        public uint Account { get; set; }
        public string Password { get; set; }
        public int AccountType { get; set; }
        public string IpAddress { get; set; }
        public ushort Port { get; set; }
        public string ServiceIp { get; set; }
        public ushort ServicePort { get; set; }
        public string PlatformCode { get; set; }
        public string PlatformNumber { get; set; }
        public int Area { get; set; }
        public string AreaItem { get; set; }
        public int PushFormat { get; set; }
        public ulong M1 { get; set; }
        public ulong IA1 { get; set; }
        public ulong IC1 { get; set; }
        public DateTime UpTime { get; set; }
    }
}
