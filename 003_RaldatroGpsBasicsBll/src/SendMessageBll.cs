/*
 * Sends verification-code text messages through the Top API client, one method for each message
 * template.
 */
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;

namespace Raldatro.GpsBasicsBll
{
   public class SendMessageBll
    {
       /// <summary>
       /// The code and product are joined into the JSON template parameters by plain string
       /// concatenation. The method returns the string "true" when the response has no error,
       /// otherwise the error code.
       /// </summary>
       public string VerifyReser(string telNumber, string verifyCod,string value)
        {
            ITopClient client = new DefaultTopClient("http://gw.api.taobao.com/router/rest", "YOUR_APP_KEY", "YOUR_APP_SECRET");
                
             AlibabaAliqinFcSmsNumSendRequest req = new AlibabaAliqinFcSmsNumSendRequest
             {
            SmsType = "normal",
           SmsFreeSignName = "示例商城",
 SmsParam = "{\"code\":\"" + verifyCod + "\",\"product\":\"" + value+ "\"}",
           RecNum = telNumber,
            SmsTemplateCode = "SMS_4440456",
             };
            AlibabaAliqinFcSmsNumSendResponse rsp = client.Execute(req);
            if(rsp.IsError == false)
                return "true";
            return rsp.ErrCode;
              }

       /// <summary>
       /// Same as VerifyReser, but uses a different template code.
       /// </summary>
       public string VerifyFindPwd(string telNumber, string verifyCod, string value)
       {
           ITopClient client = new DefaultTopClient("http://gw.api.taobao.com/router/rest", "YOUR_APP_KEY", "YOUR_APP_SECRET");
           AlibabaAliqinFcSmsNumSendRequest req = new AlibabaAliqinFcSmsNumSendRequest
            {
               SmsType = "normal",
               SmsFreeSignName = "示例商城",
               SmsParam = "{\"code\":\"" + verifyCod + "\",\"product\":\"" + value + "\"}",
               RecNum = telNumber,
               SmsTemplateCode = "SMS_4440454",
           };
           AlibabaAliqinFcSmsNumSendResponse rsp = client.Execute(req);
           if (rsp.IsError == false)
               return "true";
           return rsp.ErrCode;
           
       }
    }
}
