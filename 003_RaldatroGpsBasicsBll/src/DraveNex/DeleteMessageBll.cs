using System;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 删除车乐帮消息
    /// </summary>
    public class DeleteMessageBll
    {
        /// <summary>
        /// 删除当前用户的一条消息
        /// </summary>
        /// <param name="messageId">消息Id</param>
        /// <param name="userId">用户Id</param>
        public bool DeleteMessage(Guid messageId, Guid userId)
        {
            return new MessageInfoBll().Delete(userId, messageId);
        }
    }
}
