/*
 * Sends an SMS verification code through SendMessageBll and, when sending succeeds, stores the
 * code for the phone number with VerifyMessageManage so VerifyMessageIsCorrectBll can check it
 * later.
 */
using System;
using Raldatro.Authe;
using Raldatro.Framework.Log;

namespace Raldatro.GpsBasicsBll.VerifyMessage
{
    /// <summary>
    /// 发送短信验证码
    /// </summary>
    public class SendVerifyMessageBll
    {
        /// <summary>
        /// 发送验证码并保存
        /// </summary>
        /// <param name="telNumber">手机号</param>
        /// <param name="verifyCode">验证码</param>
        /// <param name="identifier">用途：0.找回密码 1.注册</param>
        /// <returns>1成功，23手机号不合法，0失败</returns>
        public int SendVerifyMessage(string telNumber, string verifyCode, int identifier)
        {
            try
            {
                var message = new Raldatro.GpsModel.VerifyMessage.VerifyMessage();
                string result = GetVerifyMessage(telNumber, verifyCode, identifier);
                // Only the exact string "true" counts as sent, and the code is saved only after
                // that.
                if (result == "true")
                {
                    message.MessageCode = verifyCode;
                    message.TelNumber = telNumber;
                    // 1 needs both the send and the insert to succeed; a failed insert returns 0
                    // even though the message was sent.
                    return VerifyMessageManage.Insert(message) ? 1 : 0;
                }
                // This result string maps to 23, the invalid number code; every other result gives
                // 0.
                if (result == "isv.MOBILE_NUMBER_ILLEGAL")
                {
                    return 23;
                }
                return 0;
            }
            catch (Exception ex)
            {
                // Any exception from sending or saving is logged and reported as 0.
                Logger.Error(ex.ToString(), null);
                return 0;
            }
        }

        /// <summary>
        /// 根据用途发送短信
        /// </summary>
        /// <param name="telNumber">手机号</param>
        /// <param name="verifyCode">验证码</param>
        /// <param name="identifier">用途</param>
        /// <returns></returns>
        private string GetVerifyMessage(string telNumber, string verifyCode, int identifier)
        {
            string result = "";
            SendMessageBll bll = new SendMessageBll();
            // Identifiers other than 0 and 1 send nothing and leave result empty, which
            // SendVerifyMessage turns into 0.
            switch (identifier)
            {
                case 0:
                    result = bll.VerifyFindPwd(telNumber, verifyCode, "");
                    break;
                case 1:
                    result = bll.VerifyReser(telNumber, verifyCode, "");
                    break;
            }
            return result;
        }
    }
}
