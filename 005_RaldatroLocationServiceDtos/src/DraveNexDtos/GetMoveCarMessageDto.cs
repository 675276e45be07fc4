using System;

namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    /// <summary>
    /// 获取车乐帮推送消息记录
    /// </summary>
   public class GetMoveCarMessageDto
    {
        /// <summary>
        /// 消息主键ID
        /// </summary>
        public Guid messageId { get; set; }

        /// <summary>
        /// 推送类型 1碰撞 2mic监听 3开门 4双震报警
        /// </summary>
        public int messageType { get; set; }

        /// <summary>
        /// 推送时间
        /// </summary>
        public long messageTime { get; set; }

        /// <summary>
        /// 联系方式 
        /// </summary>
        public string messagePhone { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string messageContent { get; set; }

        /// <summary>
        /// 车牌号
        /// </summary>
        public string plateNumber { get; set; }
    }
}
