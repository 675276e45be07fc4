// Stand-in for the notification center's SMS sender (setting NotificationCenterUrl,
// PushServices.ashx): a message is checked for what the sender needs, kept, and accepted; nothing
// is delivered. Codes as the caller reads them: 200 sent, 404 no key, 403 no sign, 2000 bad data,
// 2001 no SMS signature.
using System;
using System.Collections.Concurrent;
using System.Web;
using Newtonsoft.Json.Linq;

namespace OutsideServices
{
    public class NotificationCenter
    {
        /// <summary>The messages accepted, as their data (Tel, SmsCode, Parameter...).</summary>
        public ConcurrentQueue<JObject> Messages { get; } = new ConcurrentQueue<JObject>();

        /// <summary>POST of method=SMS, key, data (JSON) and sign.</summary>
        public Answer Handle(string body)
        {
            var form = HttpUtility.ParseQueryString(body);
            if (form["method"] != "SMS" || string.IsNullOrEmpty(form["key"]))
                return Result(404, null);
            if (string.IsNullOrEmpty(form["sign"]))
                return Result(403, null);
            JObject data;
            try { data = JObject.Parse(form["data"] ?? ""); }
            catch (Exception) { return Result(2000, null); }
            if (string.IsNullOrEmpty((string)data["Tel"]))
                return Result(2000, null);
            if (string.IsNullOrEmpty((string)data["SmsCode"]) && string.IsNullOrEmpty((string)data["SignName"]))
                return Result(2001, null);
            Messages.Enqueue(data);
            return Result(200, Guid.NewGuid().ToString("n"));
        }

        private static Answer Result(int code, string id)
        {
            return new Answer(200, "application/json", new JObject { ["Code"] = code, ["Id"] = id }.ToString(Newtonsoft.Json.Formatting.None));
        }
    }
}
