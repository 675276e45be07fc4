/*
 * Sends notifications over three channels: an app push done as an HTTP GET to a URL built from
 * configuration, an SMS and a text-to-speech call, both sent through a Top API client. Each method
 * maps its outcome onto PushEnum. A WebException with Timeout status gives Timeout, any other
 * failure gives Fail, and only the app push can report Offline. The methods share no state and can
 * be called in any order.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsPush;
using System;
using System.Configuration;
using System.Linq;
using System.Text.RegularExpressions;
using Raldatro.LocationExpandService.Address.Web;
using Raldatro.LocationService.Infrastructure;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;
namespace Raldatro.GpsBasicsBll.DraveNex
{

    public class Push
    {
        public PushEnum PushData(PushData pushData)
        {
            try
            {
                // Each '+' in OffStr, value and key becomes %20 before the values go into the URL;
                // a null field throws here and the general catch returns Fail.
                pushData.OffStr = System.Text.RegularExpressions.Regex.Replace(pushData.OffStr, "\\+", "%20");
                pushData.value = System.Text.RegularExpressions.Regex.Replace(pushData.value, "\\+", "%20");
                pushData.key = System.Text.RegularExpressions.Regex.Replace(pushData.key, "\\+", "%20");

                string httpUrl = "";

                // The default_Svr setting is the server argument unless a long key carries its
                // own.
                var codess = System.Configuration.ConfigurationManager.AppSettings["default_Svr"];
                var keys = "";
                // Keys shorter than 50 characters are used unchanged with the default server.
                if (pushData.key.Length < 50)
                {
                    keys = pushData.key;
                    // The APP_PUSH_URL_APK format receives, in order, keys, value, server, OffStr,
                    // voice and userInfo as {0} to {5}.
                    httpUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["APP_PUSH_URL_APK"], pushData.key, pushData.value, codess, pushData.OffStr, pushData.voice, pushData.userInfo);
                }
                else
                {
     
                    // A long key is read as a comma list whose last item is a server code:
                    // "k1,k2,s" gives keys "k1,k2" and server "s" when there are more than two
                    // items.
                    var V = pushData.key.Split(new char[] { ',' });

                    if (V.Length > 2)
                    {

                        codess = V[V.Length - 1];
                        keys = string.Join(",", V.Take(V.Length - 1).ToArray());

                    }
                    else
                    {
                        // With two or fewer items, the whole key is kept and the default server
                        // stays in use.
                        keys = pushData.key;
                    }

                    httpUrl = string.Format(System.Configuration.ConfigurationManager.AppSettings["APP_PUSH_URL_APK"], keys, pushData.value, codess, pushData.OffStr, pushData.voice, pushData.userInfo);
                }



                var result = "";
                using (var http = new Visitor())
                {
                    http.Timeout = 3000;
                    http.Get(httpUrl);
                    result = http.GetText();
                }

                // The log message is built inside a lambda, so the URL, data and response are
                // formatted only when debug logging asks for them.
                Logger.Debug(() => { return string.Format("AppPush:url={0},data={1},result={2}", httpUrl, pushData.ToJson(), result); });
                // The result is Offline only when the response text contains the marker string;
                // any other body, including an empty one, counts as Success.
                if (result.IndexOf("离线") > -1) return PushEnum.Offline;

                return PushEnum.Success;
            }
            catch (System.Net.WebException webException)
            {
                // Web failures return without logging, unlike the general catch below.
                if (webException.Status == System.Net.WebExceptionStatus.Timeout)
                {

                    return PushEnum.Timeout;
                }
                return PushEnum.Fail;

            }
            catch (Exception e)
            {
                Logger.Error("App推送:", e);
                return PushEnum.Fail;
            }

        }

        /// <summary>
        /// 短信推送
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public PushEnum SmsPushData(AlibabaAliqinFcSmsNumSendRequest req)
        {

            try
            {

                // A new client is made on each call. A response with IsError false is Success;
                // otherwise the body is logged at debug level and the result is Fail.
                ITopClient client = new DefaultTopClient(@"http://gw.api.taobao.com/router/rest", @"YOUR_SMS_APP_KEY", @"YOUR_SMS_APP_SECRET");

                AlibabaAliqinFcSmsNumSendResponse rsp = client.Execute(req);
                if (!rsp.IsError) { return PushEnum.Success; }
                Logger.Debug(() => { return rsp.Body; });
                return PushEnum.Fail;
            }
            catch (System.Net.WebException webException)
            {
                if (webException.Status == System.Net.WebExceptionStatus.Timeout)
                {

                    return PushEnum.Timeout;
                }
                return PushEnum.Fail;

            }
            catch (Exception e)
            {
                Logger.FatalFormat("短信推送 [阿里]:{0}", e);
                return PushEnum.Fail;
            }
        }


        /// <summary>
        /// Follows the same pattern as SmsPushData, but for a single voice-call request, with its
        /// own client settings.
        /// </summary>
        public PushEnum TelPushData(AlibabaAliqinFcTtsNumSinglecallRequest req)
        {
            try
            {
                ITopClient client = new DefaultTopClient(@"http://gw.api.taobao.com/router/rest", @"YOUR_TTS_APP_KEY", @"YOUR_TTS_APP_SECRET");

                AlibabaAliqinFcTtsNumSinglecallResponse rsp = client.Execute(req);
                if (!rsp.IsError) { return PushEnum.Success; }
                Logger.Debug(() => { return rsp.Body; });
                return PushEnum.Fail;
            }
            catch (System.Net.WebException webException)
            {
                if (webException.Status == System.Net.WebExceptionStatus.Timeout)
                {

                    return PushEnum.Timeout;
                }
                return PushEnum.Fail;

            }
            catch (Exception e)
            {

                Logger.FatalFormat("电话推送 [容联]:{0}", e);
                return PushEnum.Fail;
            }

        }

    }
}
