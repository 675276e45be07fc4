/*
 * Sends phone verification codes through a notification endpoint, then uses stored codes to
 * register accounts and reset passwords. DYGetVerificationCode calls VerifyReser through
 * IsVerifyMessageType. VerifyReser posts a signed JSON request and returns either the string
 * "true" or an error text, and only "true" leads to the code being saved with VerifyMessageManage.
 * DYVerifyingRegister and DYRetrievePassword later check a submitted code with
 * VerifyMessageIsCorrectBll; its -1 and 0 results stop the flow before any account is created or
 * password changed. The endpoint base, key and secret are read from application configuration on
 * every send.
 */
using Raldatro.GpsModel.States;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.Authe;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.RegistereDtos;
using Raldatro.GpsBasicsBll.VerifyMessage;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.GpsBasicsBll.Registers;
using Raldatro.Framework.Http;
using Raldatro.Framework.Http.Web;
using Raldatro.Framework.Util;
using Raldatro.Framework.Log;

namespace Raldatro.GpsBasicsBll.Drivering
{
    public class DYVerificationBll
    {
        /// <summary>
        /// 调用第三方短信验证
        /// </summary>
        /// <param name="telNumber"></param>
        /// <returns></returns>
        public ApiErrDto DYGetVerificationCode(string telNumber, string verifyCode, string applyId)
        {
            try
            {
                var verifyMessage = new Raldatro.GpsModel.VerifyMessage.VerifyMessage();
                // The reply is a string rather than a bool. "true" means the post got code 200,
                // and any other value is matched against the fixed strings below; anything
                // unmatched falls through to SYS_ERR.
                var isStr = IsVerifyMessageType(telNumber, verifyCode);
                if (isStr == "true")
                {
                    verifyMessage.MessageCode = verifyCode;
                    verifyMessage.TelNumber = telNumber;
                    // The code is stored with the phone number only after a successful send, so a
                    // later check has a record to compare against; if the insert fails the result
                    // is SYS_ERR even though the message has already gone out.
                    return VerifyMessageManage.Insert(verifyMessage) == true ? ApiErrDto.SUCCESS : ApiErrDto.SYS_ERR;
                }
                else if (isStr == "15")
                {
                    return ApiErrDto.VERIFICATION_OFTEN;
                }
                else if (isStr == "isv.MOBILE_NUMBER_ILLEGAL")
                {
                    return ApiErrDto.ILLEGAL_PHONE;
                }
                else
                {
                    return ApiErrDto.SYS_ERR;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from configuration, the HTTP post or JSON parsing inside VerifyReser
                // all end here and are logged, so callers receive SYS_ERR instead of an exception.
                Logger.Error(ex.ToString());
                return ApiErrDto.SYS_ERR;
            }
        }

        /// <summary>
        /// 此处return真表示验证码发送成功，保存数据库；假表示验证码发送失败。
        /// </summary>
        /// <param name="telNumber"></param>
        /// <returns></returns>
        private string IsVerifyMessageType(string telNumber, string verifyCode)
        {
            return VerifyReser(telNumber, verifyCode);
        }
        /// <summary>
        /// 发送重置验证码短信
        /// </summary>
        /// <param name="telNumber"></param>
        /// <returns></returns>
        public string VerifyReser(string telNumber, string verifyCod)
        {
            // The base address comes from the NotificationCenterUrl setting; if that setting is
            // missing, the URL is just the path suffix.
            var url = ConfigurationManager.AppSettings["NotificationCenterUrl"] + "/PushServices.ashx";
            var queryData = new SmsRequestData
            {
                Tel = telNumber,
                SmsCode = ConfigurationManager.AppSettings["SmsVerification"], //短信签名id
                Parameter = new Dictionary<string, string>
                {
                    {"code", verifyCod}
                }
            };
            // This one JSON string feeds both the hash and the posted body, so the two always
            // carry the same text.
            var queryContent = queryData.ToJson();//queryData 是序列化字符串
            string key = System.Configuration.ConfigurationManager.AppSettings["Alidayu_AppKey"];
            string secret = System.Configuration.ConfigurationManager.AppSettings["Alidayu_Secret"];

            // The signature is an MD5 hash of the prefix, key, secret and JSON joined by colons;
            // the secret goes only into the hash and never into the posted body.
            var sign = new Md5Helper().ComputeHash("Raldatro:" + key + ":" + secret + ":" + queryContent);
            var postBody = "method=SMS&key=" + key + "&data=" + queryContent + "&sign=" + sign;

            using (var visitor = new Visitor())
            {
                var result = visitor.PostContent(url, postBody, Encoding.UTF8);
                var batch = result.GetText().ToObject<SMSResult>();
                // Any code other than 200 counts as a failure: the phone number and the raw reply
                // are logged, and the code is turned into a message by GetErrMsg.
                if (batch.Code != 200)
                {
                    Logger.Error(telNumber + result.GetText());
                    return GetErrMsg(batch.Code);
                }
            }
            return "true";
        }
        /// <summary>
        /// This is the shape of the JSON reply; only Code decides success.
        /// </summary>
        class SMSResult
        {
            public int Code { get; set; }
            public string Id { get; set; }
        }
        /// <summary>
        /// 短信请求对象
        /// </summary>
        public class SmsRequestData
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            public SmsRequestData()
            {
                //默认值
                Parameter = new Dictionary<string, string>();
            }

            /// <summary>
            /// 手机号码
            /// </summary>
            public string Tel { get; set; }

            /// <summary>
            /// 签名名称
            /// </summary>
            public string SmsCode { get; set; }
            /// <summary>
            /// 签名名称(可以SmsCode替代)
            /// </summary>
            public string SignName { get; set; }

            /// <summary>
            /// 客户回调地址
            /// </summary>
            public string CallUrl { get; set; }

            /// <summary>
            /// 短信参数
            /// </summary>
            public Dictionary<string, string> Parameter { get; set; }
        }
        /// <summary>
        /// 回传错误信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private string GetErrMsg(int code)
        {
            // Each known code gets a fixed text, and every other code gets the default text. None
            // of these texts equals "true", so DYGetVerificationCode treats them all as failures.
            switch (code)
            {
                case 404:
                    return "key 验证失败";
                case 403:
                    return "签名有误";
                case 405:
                    return "没有可用次数";
                case 2000:
                    return "参数异常";
                case 2001:
                    return "未提供短信签名，并未配置默认签名";
                default:
                    return "失败";
            }
        }

        /// <summary>
        /// /账号注册接口/手机验证码注册  验证码注册
        /// </summary>
        /// <param name="telNumber"></param>
        /// <returns></returns>
        public ErrMessgeDto DYVerifyingRegister(string verification, string macid, string password, string telNumber, string applyId)
        {
            // -1 and 0 are handled below; any other value is taken as a valid code.
            int correct = new VerifyMessageIsCorrectBll().VerifyMessageIsCorrect(telNumber, verification);  //是否验证码是否正确
            if (correct == -1)
            {
                return ErrMessgeDto.Verifying_expired;  //验证码过期
            }
            else if (correct == 0)
            {
                return ErrMessgeDto.Verifying_error;  //验证码输入错误
            }
            else  //验证码输入正确时
            {
                // The phone number fills username, tel and deptname, grade is fixed at 8, and
                // address and contact are empty strings.
                var reqData = new RegistereReqDto
                {
                    addr = "",
                    contact = "",
                    deptname = telNumber,
                    grade = 8,
                    macid = macid,
                    password = password,
                    tel = telNumber,
                    username = telNumber
                };
                var errNumber = new RegisteredAccount().Registere(reqData);
                return errNumber;
            }
        }
        /// <summary>
        /// 账户 重置密码
        /// </summary>
        /// <returns></returns>
        public ApiErrDto DYRetrievePassword(string verification, string newPassword, string telNumber, string applyId)
        {
            // The result is read the same way as in registration: -1 and 0 reject the request, and
            // any other value lets it continue.
            int correct = new VerifyMessageIsCorrectBll().VerifyMessageIsCorrect(telNumber, verification);//是否通过验证码找回
            if (correct == -1)
            {
                return ApiErrDto.VERIFICATION_OVERDUE;//验证码过期
            }
            if (correct == 0)
            {
                return ApiErrDto.VERIFICATION_ERROR;//验证码输入错误
            }
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userSortRepo = factory.CreateGpsUserSort();
            GpsUserSort aggregationsUserSort = null;
            // A non-empty applyId limits the match to that app, and an empty string searches by
            // username alone. A null applyId is not equal to "", so it takes the first branch and
            // matches AppId against null.
            if (applyId != "")
            {
                aggregationsUserSort = userSortRepo.Query().Where(o => o.username == telNumber && o.AppId == applyId).FirstOrDefault();
            }
            else
            {
                aggregationsUserSort = userSortRepo.Query().Where(o => o.username == telNumber).FirstOrDefault();
            }

            if (aggregationsUserSort != null)
            {
                aggregationsUserSort.password = newPassword;
                userSortRepo.Update(aggregationsUserSort);
                // Success requires the commit to report at least one changed row; a missing user
                // and a zero-row commit both return SYS_ERR.
                if (factory.GetUnitOfWork().Commit() > 0)
                {
                    return ApiErrDto.SUCCESS;//修改成功
                }
            }

            return ApiErrDto.SYS_ERR;//修改失败

        }
    }
}
