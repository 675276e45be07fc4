/*
 * Holds an operator name, a platform URL and an IP-port value as strings.
 */
namespace Raldatro.LocationService.Dtos.DriveringDtos
{
    public class KBplatformInfoDto
    {
        public string OperatorName { get; set; }
        public string PlatformUrl { get; set; }
        public string IpPort { get; set; }
    }
}
