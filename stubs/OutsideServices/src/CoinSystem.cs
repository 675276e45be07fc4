// Stand-in for the coin system (settings CoinSystemWebsite, TokenServerUrl) that the program's
// CoinSystem class calls: a token server with the client-credentials grant, and an account ledger
// kept in memory. A deposit is booked at once, so its order is committed; amounts are in hundredths.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OutsideServices
{
    public class CoinSystem
    {
        private readonly ConcurrentDictionary<string, string> tokens = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, string> orders = new ConcurrentDictionary<string, string>();
        private readonly Dictionary<Guid, List<JObject>> bills = new Dictionary<Guid, List<JObject>>();

        /// <summary>POST of grant_type=client_credentials, client_id and client_secret.</summary>
        public Answer Token(string body)
        {
            var form = HttpUtility.ParseQueryString(body);
            if (form["grant_type"] != "client_credentials" || string.IsNullOrEmpty(form["client_id"]) || string.IsNullOrEmpty(form["client_secret"]))
                return new Answer(400, "application/json", "{\"error\":\"invalid_client\"}");
            var token = Guid.NewGuid().ToString("n");
            tokens[token] = form["client_id"];
            return new Answer(200, "application/json", new JObject { ["access_token"] = token, ["token_type"] = "bearer" }.ToString(Formatting.None));
        }

        /// <summary>Api/Recharge (POST), Api/BillOrder, Api/Bill and Api/Balance (GET).</summary>
        public Answer Handle(string method, string path, NameValueCollection query, string authorization, string body)
        {
            string token = authorization != null && authorization.StartsWith("Bearer ") ? authorization.Substring(7) : null;
            if (token == null || !tokens.ContainsKey(token))
                return new Answer(401, "text/plain", "no valid access token");
            var name = path.TrimEnd('/').Split('/').Last();
            if (name.Equals("Recharge", StringComparison.OrdinalIgnoreCase) && method == "POST")
                return Recharge(JObject.Parse(body));
            if (name.Equals("BillOrder", StringComparison.OrdinalIgnoreCase))
            {
                string state;
                return orders.TryGetValue(query["id"] ?? "", out state) ? new Answer(200, "text/plain", state) : new Answer(404, "text/plain", "no such order");
            }
            Guid account;
            if (name.Equals("Balance", StringComparison.OrdinalIgnoreCase) && Guid.TryParse(query["accountId"], out account))
                lock (bills)
                    return new Answer(200, "text/plain", Bills(account).Sum(b => (int)b["Direct"] == 1 ? (long)b["TradeAmount"] : -(long)b["TradeAmount"]).ToString());
            int index, size;
            if (name.Equals("Bill", StringComparison.OrdinalIgnoreCase) && Guid.TryParse(query["id"], out account)
                && int.TryParse(query["index"], out index) && int.TryParse(query["size"], out size) && index > 0 && size > 0)
                lock (bills)
                {
                    var all = Bills(account).OrderByDescending(b => (DateTime)b["CreatedTime"]).ToList();
                    var page = new JObject { ["List"] = new JArray(all.Skip((index - 1) * size).Take(size)), ["TotalCount"] = all.Count };
                    return new Answer(200, "application/json", page.ToString(Formatting.None));
                }
            return new Answer(404, "text/plain", "no such method");
        }

        private Answer Recharge(JObject data)
        {
            Guid account;
            long amount;
            if (!Guid.TryParse((string)data["AccountId"], out account) || !long.TryParse((string)data["Amount"], out amount) || amount <= 0)
                return new Answer(400, "text/plain", "AccountId and Amount are required");
            var orderId = Guid.NewGuid().ToString("n");
            lock (bills)
                Bills(account).Add(new JObject { ["Direct"] = 1, ["TradeAmount"] = amount, ["Remark"] = data["Remark"], ["CreatedTime"] = DateTime.UtcNow });
            orders[orderId] = "Commit";
            return new Answer(200, "application/json", JsonConvert.SerializeObject(orderId));
        }

        private List<JObject> Bills(Guid account)
        {
            List<JObject> list;
            if (!bills.TryGetValue(account, out list))
                bills[account] = list = new List<JObject>();
            return list;
        }
    }
}
