/*
 * Returns two QR code tallies as ints: codes not yet activated and codes already activated.
 */
using Raldatro.LocationService.Dtos.CarHardWare;

namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    public class AssistApiDto
    {
        /// <summary>
        /// 未激活二维码数量
        /// </summary>
        public int NotActive { get; set; }
        /// <summary>
        /// 已激活二维码数量
        /// </summary>
        public int UnderUser { get; set; }
    }
}
