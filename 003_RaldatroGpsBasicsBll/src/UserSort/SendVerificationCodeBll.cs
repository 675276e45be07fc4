/*
 * Sends a six-digit SMS verification code to a phone number and stores the code for later
 * checking. SendVerificationCode refuses a number that still has a cache entry, maps the type to
 * an app key and looks up the app's display name. It sends the code through the SMS gateway
 * client, with the sign name and template taken from appSettings. On success it marks the number
 * in the cache and saves the code through AddVerifyCode.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using Raldatro.Framework.ToolKit.Cache;
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.LocationService.Infrastructure;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class SendVerificationCodeBll
    {
        private string YZXPayParam = "YZX";
        private string CWKPayParam = "CWK";
        /// <summary>
        /// Cache key made of a fixed prefix followed by the phone number.
        /// </summary>
        private string GetId(string telephoneNumber)
        {
            return string.Format("Raldatro.SendVerificationCodeBll:{0}", telephoneNumber);
        }

        public bool SendVerificationCode(string telephoneNumber, string type)
        {
            var id = GetId(telephoneNumber);
            var MemoryCache = new CacheObjExpirePool();
            var value = MemoryCache.Get(id);
            // A live entry means a code was sent to this number recently; the call returns false
            // without sending.
            if (value != null)
                return false;

            var client = new Top.Api.DefaultTopClient("http://gw.api.taobao.com/router/rest", Config.Alidayu_AppKey, Config.Alidayu_Secret);
            var req = new AlibabaAliqinFcSmsNumSendRequest();
            var paymentType = type;
            // YZX and CWK are translated to app keys; any other type is used unchanged as the key.
            if (type == YZXPayParam)
            {
                paymentType = "xyYunZhiXing";
            }
            else if (type == CWKPayParam)
            {
                paymentType = "xyYiGuanChe";
            }
            var payment = new APPVersionManager.GetAPPVersionManagerListBll().GetAppMsgName(paymentType);
            // If no app name exists for the key, no SMS is sent.
            if (string.IsNullOrEmpty(payment))
                return false;

            req.RecNum = telephoneNumber;
            var randomBytes = new byte[4];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(randomBytes);
            }
            // Four random bytes read as an unsigned int, taken mod 900000 and raised by 100000,
            // always fall in 100000 to 999999; e.g. 1234567 gives 334567 + 100000 = 434567.
            string checkCode = (100000 + BitConverter.ToUInt32(randomBytes, 0) % 900000).ToString();
            req.SmsParam = "{\"code\":\"" + checkCode + "\",\"product\":\"" + payment + "\"}";
            req.SmsFreeSignName = ConfigurationManager.AppSettings["SmsFreeSignName"];
            req.SmsType = "normal";
            req.SmsTemplateCode = ConfigurationManager.AppSettings["SmsVcodeTemID"];
            AlibabaAliqinFcSmsNumSendResponse rsp = client.Execute(req);
            Raldatro.Framework.Log.Logger.DebugFormat("大利大于：{0}", rsp.ToJson());
            if (!rsp.IsError)
            {
                // The cache mark is set only after a successful send, with 55 as the lifetime
                // argument.
                MemoryCache.Set(id, true, 55);
                var bol = AddVerifyCode(checkCode, telephoneNumber);
                Framework.Log.Logger.DebugFormat("添加验证码：{0}", bol);
                return bol;
            }
            else
                return false;
        }


        /// <summary>
        /// Stores the code and phone number through the verify-message repository with a 30-minute
        /// span, and reports whether the commit affected rows.
        /// </summary>
        private bool AddVerifyCode(string verifyCode, string telephoneNumber)
        {
            var client = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = client.CreateVerifyMessage();

            var verifyMes = new GpsModel.VerifyMessage.VerifyMessage();
            repository.Set(verifyMes, TimeSpan.FromMinutes(30));

            verifyMes.MessageCode = verifyCode;
            verifyMes.TelNumber = telephoneNumber;

            return client.GetUnitOfWork().Commit() > 0;
        }
    }
}
