// Stand-in for the traffic violation query (setting VioServerUrl, wz/query): no violation records
// are kept here, so a query with a key and a plate number answers resultcode 200 and no violations;
// its list of cities (wz/citys) is empty.
using System.Collections.Specialized;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OutsideServices
{
    public class ViolationQuery
    {
        public Answer Citys(NameValueCollection query)
        {
            var answer = string.IsNullOrEmpty(query["key"])
                ? new JObject { ["resultcode"] = "400", ["reason"] = "key is required", ["result"] = null }
                : new JObject { ["resultcode"] = "200", ["reason"] = "查询成功", ["result"] = new JObject() };
            return new Answer(200, "application/json", answer.ToString(Formatting.None));
        }

        public Answer Query(NameValueCollection query)
        {
            var answer = string.IsNullOrEmpty(query["key"]) || string.IsNullOrEmpty(query["hphm"])
                ? new JObject { ["resultcode"] = "400", ["reason"] = "key and hphm are required", ["result"] = null }
                : new JObject
                {
                    ["resultcode"] = "200",
                    ["reason"] = "查询成功",
                    ["result"] = new JObject { ["city"] = query["city"], ["hphm"] = query["hphm"], ["lists"] = new JArray() }
                };
            return new Answer(200, "application/json", answer.ToString(Formatting.None));
        }
    }
}
