/*
 * Carries a contact number, a plate number and a bool that stays false unless a caller sets it.
 */
namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    public class CLBSendMessageByAPPDto
    {
        /// <summary>
        /// 联系方式
        /// </summary>
        public string LinkTel { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }

        public bool IsSendMessage { get; set; }
    }
}
