using Raldatro.LocationService.Dtos.DraveNexDtos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 获取车乐帮挪车消息
    /// </summary>
    public class getMoveCarMessageBll
    {
        /// <summary>
        /// 当前用户收到的消息，最新的在前
        /// </summary>
        /// <param name="userId">用户Id</param>
        public List<GetMoveCarMessageDto> getMoveCarMessage(Guid userId)
        {
            return new MessageInfoBll().GetList(userId).Select(row => new GetMoveCarMessageDto
            {
                messageId = row.Id,
                messageType = (int)row.MessageType,
                messageTime = row.AddTime,
                messagePhone = row.SerderLinkTel,
                messageContent = row.Content,
                plateNumber = row.PlateNumber
            }).ToList();
        }
    }
}
