// Stand-in for the WeChat Pay server (unified order and order query). Orders are accepted and then
// stay unpaid: nothing here can pay them.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Xml.Linq;

namespace OutsideServices
{
    public class WechatPay
    {
        private readonly ConcurrentDictionary<string, XElement> orders = new ConcurrentDictionary<string, XElement>();

        /// <summary>The orders placed so far, by out_trade_no.</summary>
        public ConcurrentDictionary<string, XElement> Orders { get { return orders; } }

        public Answer Handle(string path, string body)
        {
            XElement xml;
            try { xml = XElement.Parse(body); }
            catch (System.Xml.XmlException) { return Xml(Fail("XML_FORMAT_ERROR")); }

            if (path.EndsWith("/unifiedorder", StringComparison.OrdinalIgnoreCase))
                return Xml(Unifiedorder(xml));
            if (path.EndsWith("/orderquery", StringComparison.OrdinalIgnoreCase))
                return Xml(OrderQuery(xml));
            return new Answer(404, "text/plain", "no such method");
        }

        private XElement Unifiedorder(XElement order)
        {
            var required = new[] { "appid", "mch_id", "nonce_str", "sign", "body", "out_trade_no", "total_fee", "notify_url", "trade_type" };
            var missing = required.FirstOrDefault(name => string.IsNullOrEmpty((string)order.Element(name)));
            if (missing != null)
                return Fail("PARAM_ERROR", missing + " is missing");
            var tradeType = (string)order.Element("trade_type");
            if (tradeType == "JSAPI" && string.IsNullOrEmpty((string)order.Element("openid")))
                return Fail("PARAM_ERROR", "openid is missing");
            int fee;
            if (!int.TryParse((string)order.Element("total_fee"), out fee) || fee <= 0)
                return Fail("PARAM_ERROR", "total_fee is not valid");
            var tradeNo = (string)order.Element("out_trade_no");
            if (!orders.TryAdd(tradeNo, order))
                return Result("OUT_TRADE_NO_USED", order);

            var prepayId = "wx" + Guid.NewGuid().ToString("N");
            order.Add(new XElement("prepay_id", prepayId));
            var answer = Result(null, order);
            answer.Add(new XElement("trade_type", tradeType), new XElement("prepay_id", prepayId));
            if (tradeType == "NATIVE")
                answer.Add(new XElement("code_url", "weixin://wxpay/bizpayurl?pr=" + prepayId));
            return answer;
        }

        private XElement OrderQuery(XElement query)
        {
            XElement order;
            if (!orders.TryGetValue((string)query.Element("out_trade_no") ?? "", out order))
                return Result("ORDERNOTEXIST", query);
            var answer = Result(null, order);
            answer.Add(new XElement("out_trade_no", (string)order.Element("out_trade_no")),
                new XElement("trade_state", "NOTPAY"));
            return answer;
        }

        private static XElement Result(string error, XElement request)
        {
            var xml = new XElement("xml",
                new XElement("return_code", "SUCCESS"),
                new XElement("return_msg", "OK"),
                new XElement("appid", (string)request.Element("appid")),
                new XElement("mch_id", (string)request.Element("mch_id")),
                new XElement("nonce_str", Guid.NewGuid().ToString("N")),
                new XElement("result_code", error == null ? "SUCCESS" : "FAIL"));
            if (error != null)
                xml.Add(new XElement("err_code", error));
            return xml;
        }

        private static XElement Fail(string code, string message = null)
        {
            return new XElement("xml", new XElement("return_code", "FAIL"), new XElement("return_msg", message ?? code));
        }

        private static Answer Xml(XElement xml)
        {
            return new Answer(200, "text/xml", xml.ToString(SaveOptions.DisableFormatting));
        }
    }
}
