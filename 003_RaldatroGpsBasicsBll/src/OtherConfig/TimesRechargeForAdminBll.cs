/*
 * Adds SMS or telephone allowance to an object's counters after checking the given password
 * against the BlackPassword app setting. A wrong password returns PasswordError with a message;
 * otherwise num is added through CurrencyCountBll.Increment and OK is returned.
 */
using System;
using System.Configuration;
using Raldatro.LocationService.Dtos.OtherConfig;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.GpsBasicsBll.OtherConfig
{
    /// <summary>
    /// 短信和电话充值，administrators专用
    /// </summary>
    public class TimesRechargeForAdminBll
    {
        public OperateResultDto TimesRechargeForAdmin(Guid objectId, string type, int num, string password)
        {
            OperateResultDto result = new OperateResultDto();

            var BlackPassword = ConfigurationManager.AppSettings["BlackPassword"];

            //验证密码
            if (password != BlackPassword)
            {
                result.ErrorCode = ApiErrDto.PasswordError;
                result.ErrorDescribe = "密码不正确";
                return result;
            }

            // type is matched case-sensitively: message adds to the Sms counter and telephone adds
            // to Tts. Any other value changes nothing but still returns OK.
            if (type == "message")// 短信限制
            {
                CurrencyCountBll.Increment(objectId, CurrencyCountBll.KeyEnum.Sms, num);
            }
            else if (type == "telephone")// 电话 限制
            {
                CurrencyCountBll.Increment(objectId, CurrencyCountBll.KeyEnum.Tts, num);
            }

            result.ErrorCode = ApiErrDto.OK;
            return result;
        }
    }
}
