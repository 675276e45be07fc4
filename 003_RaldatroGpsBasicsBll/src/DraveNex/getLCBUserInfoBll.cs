using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 获取车乐帮用户信息
    /// </summary>
    public class getLCBUserInfoBll
    {
        /// <summary>
        /// 用户、其二维码（车牌、联系电话）、推送开关、电话设置与余额；用户不存在时为null
        /// </summary>
        public getLCBUserInfoDto getLCBUserInfo(Guid loginId, out string strErrorMes, out int intErrorCode)
        {
            strErrorMes = "";
            intErrorCode = (int)ErrMessgeDto.Fail;
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var user = repositoryFactory.CreateGpsUserSort().Load(loginId);
            if (user == null)
            {
                strErrorMes = "用户不存在";
                intErrorCode = (int)ErrMessgeDto.UserNotExist;
                return null;
            }
            var qrCode = repositoryFactory.CreateQRCodeInfo().Query().FirstOrDefault(row => row.UserId == loginId);
            var config = new GpsUserSortConfigBll().LoadOrDefault(loginId);
            // 推送开关：过滤列表里有49（与modifyLCBUserInfoBll.SetSwitch相同）时为关
            bool pushOff = user.filterAlarmTypes != null && user.filterAlarmTypes.Contains(49);
            return new getLCBUserInfoDto
            {
                username = user.username,
                platenumber = qrCode == null ? "" : qrCode.PlateNumber,
                linktel = qrCode == null ? "" : qrCode.LinkTel,
                switchStatus = pushOff ? "0" : "1",
                IsVerifyPhone = config.IsVerifyPhone ? "1" : "0",
                IsOpenPhone = config.IsOpenPhone ? "1" : "0",
                PhoneNumber = config.PhoneNumber ?? "",
                Balances = new CLBGetBalancesBll().CLBGetBalances(loginId).ToString("F2"),
                NumberPrivate = (int)config.NumberPrivate
            };
        }
    }
}
