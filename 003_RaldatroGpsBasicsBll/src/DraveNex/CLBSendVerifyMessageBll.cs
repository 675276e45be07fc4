using Raldatro.Framework.ToolKit.Cache;
using Raldatro.GpsBasicsBll.VerifyMessage;
using Raldatro.LocationService.Dtos.ErrEnumDto;

namespace Raldatro.GpsBasicsBll.DraveNex
{
    /// <summary>
    /// 车乐帮发送短信验证码，同一手机号一分钟内只发一次
    /// </summary>
    public class CLBSendVerifyMessageBll
    {
        private static readonly string SendKey = typeof(CLBSendVerifyMessageBll).FullName + ":{0}";

        /// <param name="telNumber">手机号</param>
        /// <param name="messageCode">验证码</param>
        /// <param name="identifier">用途：0.找回密码 1.注册</param>
        public ErrMessgeDto CLBSendVerifyMessage(string telNumber, string messageCode, int identifier)
        {
            var pool = new CacheObjExpirePool();
            string key = string.Format(SendKey, telNumber);
            if (pool.Get(key) != null)
                return ErrMessgeDto.OneMinuteIntervals;
            if (new SendVerifyMessageBll().SendVerifyMessage(telNumber, messageCode, identifier) != 1)
                return ErrMessgeDto.Fail;
            pool.Set(key, messageCode, 60);
            return ErrMessgeDto.Success;
        }
    }
}
