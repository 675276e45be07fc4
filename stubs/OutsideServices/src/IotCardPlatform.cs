// Stand-in for the YueXiang IoT card platform (setting YueXiangSimUrl, device/infos): the request's
// signature (enc) is checked against its date, currTime and tenantAccount; no card is known here, so
// each card asked for answers result "false" with errMsg.
using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OutsideServices
{
    public class IotCardPlatform
    {
        public Answer DeviceInfos(string body)
        {
            JObject request;
            try { request = JObject.Parse(body); }
            catch (JsonException) { return Result("false", null); }
            var account = (string)request["tenantAccount"] ?? "";
            var enc = Md5(string.Format("{0}{1}{{{2}}}", (string)request["currTime"], account, Md5(string.Format("{0}{{{1}}}", (string)request["date"], account))));
            if (account.Length == 0 || (string)request["enc"] != enc)
                return Result("false", null);
            var cards = new JArray();
            foreach (var card in request["iccids"] as JArray ?? new JArray())
                cards.Add(new JObject { ["result"] = "false", ["errMsg"] = "no such card: " + ((string)card["iccid"] ?? (string)card["sim"]) });
            return Result("true", new JObject { ["response"] = cards });
        }

        private static Answer Result(string success, JObject data)
        {
            return new Answer(200, "application/json", new JObject { ["success"] = success, ["data"] = data }.ToString(Formatting.None));
        }

        private static string Md5(string text)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
