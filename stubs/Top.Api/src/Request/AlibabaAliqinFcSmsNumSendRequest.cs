// Stand-in for the Taobao Open Platform (TOP) SDK: Top.Api.Request.AlibabaAliqinFcSmsNumSendRequest,
// a text message sent through the SMS gateway (method alibaba.aliqin.fc.sms.num.send).
using System.Linq;
using System.Text.RegularExpressions;
using Top.Api.Response;

namespace Top.Api.Request
{
    public class AlibabaAliqinFcSmsNumSendRequest : ITopRequest<AlibabaAliqinFcSmsNumSendResponse>
    {
        /// <summary>The receivers' mobile numbers, comma separated (at most 200).</summary>
        public string RecNum { get; set; }

        /// <summary>The template's variables as JSON, e.g. {"code":"123456"}.</summary>
        public string SmsParam { get; set; }

        /// <summary>The signature put before the text.</summary>
        public string SmsFreeSignName { get; set; }

        /// <summary>normal</summary>
        public string SmsType { get; set; }

        public string SmsTemplateCode { get; set; }

        public string GetApiName()
        {
            return "alibaba.aliqin.fc.sms.num.send";
        }

        public string Check()
        {
            if (string.IsNullOrEmpty(RecNum) || string.IsNullOrEmpty(SmsFreeSignName)
                || string.IsNullOrEmpty(SmsTemplateCode) || string.IsNullOrEmpty(SmsType))
                return "isv.MISSING_PARAMETER";
            var numbers = RecNum.Split(',');
            if (numbers.Length > 200 || numbers.Any(n => !Regex.IsMatch(n, "^1[0-9]{10}$")))
                return "isv.MOBILE_NUMBER_ILLEGAL";
            return null;
        }

        public AlibabaAliqinFcSmsNumSendResponse CreateResponse()
        {
            return new AlibabaAliqinFcSmsNumSendResponse();
        }
    }
}
