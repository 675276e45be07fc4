namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    /// <summary>
    /// QR code number paired with the plate it is bound to.
    /// </summary>
    public class GetQRCodeListDto
    {
        /// <summary>
        /// 二维码编号
        /// </summary>
        public string QRCodeId { get; set; }

        /// <summary>
        /// 二维码绑定车牌
        /// </summary>
        public string PlateNumber { get; set; }
    }
}
