using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using System;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 车主在APP里打开或关闭二维码的消息通知
    /// </summary>
    public class CLBSendMessageByAPPBll
    {
        /// <summary>
        /// 设置二维码是否接收消息，返回二维码的联系电话、车牌和设置后的开关；
        /// 二维码不存在或不属于该用户时为null，errCode说明原因
        /// </summary>
        public static CLBSendMessageByAPPDto CLBSendMessageByAPP(bool isSend, Guid qrcodeId, out int errCode, Guid userId)
        {
            errCode = (int)ErrMessgeDto.Fail;
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var qrCodeRep = repositoryFactory.CreateQRCodeInfo();
            var qrCode = qrCodeRep.Load(qrcodeId);
            if (qrCode == null)
            {
                errCode = (int)ErrMessgeDto.QRCodeNoExist;
                return null;
            }
            if (qrCode.UserId != userId)
            {
                errCode = (int)ErrMessgeDto.QRCodeNotBinding;
                return null;
            }
            if (qrCode.IsMessage != isSend)
            {
                qrCode.IsMessage = isSend;
                qrCodeRep.Update(qrCode);
                if (repositoryFactory.GetUnitOfWork().Commit() <= 0)
                    return null;
            }
            return new CLBSendMessageByAPPDto
            {
                LinkTel = qrCode.LinkTel,
                PlateNumber = qrCode.PlateNumber,
                IsSendMessage = qrCode.IsMessage
            };
        }
    }
}
