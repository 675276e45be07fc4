/*
 * Checks a submitted SMS code against the one stored for the phone number: 0 when none is stored,
 * 1 on an exact case-sensitive match, -1 otherwise.
 */
using Raldatro.Authe;

namespace Raldatro.GpsBasicsBll.VerifyMessage
{
    /// <summary>
    /// 校验短信验证码
    /// </summary>
    public class VerifyMessageIsCorrectBll
    {
        /// <summary>
        /// 校验验证码是否正确
        /// </summary>
        /// <param name="telNumber">手机号</param>
        /// <param name="messageCode">验证码</param>
        /// <returns>0不存在，1正确，-1错误</returns>
        public int VerifyMessageIsCorrect(string telNumber, string messageCode)
        {
            var message = VerifyMessageManage.Get(telNumber);
            if (message == null)
            {
                return 0;
            }
            // Plain string equality, so a null messageCode matches only a stored null code.
            if (message.MessageCode == messageCode)
            {
                return 1;
            }
            return -1;
        }
    }
}
