/*
 * Groups a notice's title, text, device, phone and type with its owner id.
 */
using System;

namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// 传递的数据Info_send表的Dto
    /// </summary>
    public class AddInfoSendDto
    {
        public string title { get; set; }

        public string macid { get; set; }

        public string context { get; set; }

        public string linktel { get; set; }

        /// <summary>
        /// A Guid here, unlike the int custId in SaveInfoUser.
        /// </summary>
        public Guid custId { get; set; }

        public int noticeType { get; set; }
    }
}
