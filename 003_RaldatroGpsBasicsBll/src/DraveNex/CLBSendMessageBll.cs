using Raldatro.Framework.ToolKit.Cache;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 扫码挪车通知：给二维码的车主留一条消息，同一二维码一分钟内只能发一条
    /// </summary>
    public class CLBSendMessageBll
    {
        private static readonly string SendKey = typeof(CLBSendMessageBll).FullName + ":{0}";

        /// <summary>
        /// 该二维码一分钟内没有发过通知时为true
        /// </summary>
        public bool IsAllowSend(Guid qrCodeId)
        {
            return new CacheObjExpirePool().Get(string.Format(SendKey, qrCodeId)) == null;
        }

        /// <summary>
        /// 添加挪车消息；接收者为sortId，为空时为二维码的用户
        /// </summary>
        /// <param name="content">消息内容</param>
        /// <param name="telNumber">发送者联系电话</param>
        /// <param name="sortId">接收者</param>
        /// <param name="qrCodeId">二维码Id</param>
        public bool CLBSendMessage(string content, string telNumber, Guid sortId, Guid qrCodeId)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var qrCode = qrCodeId == Guid.Empty ? null : repositoryFactory.CreateQRCodeInfo().Load(qrCodeId);
            var receiver = sortId != Guid.Empty ? sortId : (qrCode == null ? Guid.Empty : qrCode.UserId);
            if (receiver == Guid.Empty)
                return false;
            var message = new MessageInfo
            {
                Receiver = receiver,
                SerderLinkTel = telNumber,
                Content = content,
                MessageType = MessageType.Normal,
                AddTime = DateTime.UtcNow.GetTime(),
                PlateNumber = qrCode == null ? "" : qrCode.PlateNumber
            };
            if (!new MessageInfoBll().Add(message))
                return false;
            new CacheObjExpirePool().Set(string.Format(SendKey, qrCodeId), message.Id, 60);
            return true;
        }
    }
}
