/*
 * Pairs an ErrMessgeDto status with a QR code id held as a string.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    public class DispenseSingleDto
    {
        /// <summary>
        /// 批量赠送二维码返回状态结果
        /// </summary>
        public ErrMessgeDto State { get; set; }
        /// <summary>
        /// 需要转移二维码数量
        /// </summary>
        public string QRCodeId { get; set; }
    }
}
