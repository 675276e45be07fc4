/*
 * Flat device record: owner name, device id, block date, SIM and ICCID, all as strings.
 */
namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    public class FullNameAndMacidDto
    {
        public string FullName { get; set; }
        public string Macid { get; set; }
        public string blockdate { get; set; }

        public string Sim { get; set; }

        public string ICCID { get; set; }
    }
}
