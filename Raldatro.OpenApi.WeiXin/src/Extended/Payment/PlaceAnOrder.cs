using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Raldatro.OpenApi.WeiXin.Extended.Data;

namespace Raldatro.OpenApi.WeiXin.Extended.Payment
{
    /// <summary>
    /// 微信支付统一下单。支付服务器地址取自设置 WechatServerUrl
    /// </summary>
    public class PlaceAnOrder
    {
        private readonly string key;
        private readonly string mchId;

        /// <param name="key">商户支付密钥</param>
        /// <param name="mchId">商户号</param>
        public PlaceAnOrder(string key, string mchId)
        {
            this.key = key;
            this.mchId = mchId;
        }

        /// <summary>
        /// 以本商户的支付密钥签名
        /// </summary>
        public string CreateSign<T>(T data)
        {
            return new PaymentSign().CreateSign(data, key);
        }

        /// <summary>
        /// Signs the order, posts it as XML to {WechatServerUrl}/pay/unifiedorder and reads the answer.
        /// A server that can't be reached, or an answer that isn't XML, gives return_code FAIL with the reason in return_msg.
        /// </summary>
        public UnifiedorderReturn Unifiedorder(UnifiedorderParam param)
        {
            if (string.IsNullOrEmpty(param.mch_id))
                param.mch_id = mchId;
            param.sign = CreateSign(param);

            var server = ConfigurationManager.AppSettings["WechatServerUrl"];
            if (string.IsNullOrEmpty(server))
                return new UnifiedorderReturn { return_code = "FAIL", return_msg = "WechatServerUrl is not set" };
            try
            {
                var answer = Post(server.TrimEnd('/') + "/pay/unifiedorder", ToXml(param));
                return FromXml<UnifiedorderReturn>(answer);
            }
            catch (WebException e)
            {
                return new UnifiedorderReturn { return_code = "FAIL", return_msg = e.Message };
            }
            catch (System.Xml.XmlException e)
            {
                return new UnifiedorderReturn { return_code = "FAIL", return_msg = e.Message };
            }
        }

        private static string ToXml<T>(T data)
        {
            var xml = new XElement("xml");
            foreach (var p in typeof(T).GetProperties())
            {
                var value = Convert.ToString(p.GetValue(data, null), CultureInfo.InvariantCulture);
                if (!string.IsNullOrEmpty(value))
                    xml.Add(new XElement(p.Name, value));
            }
            return xml.ToString(SaveOptions.DisableFormatting);
        }

        private static T FromXml<T>(string text) where T : new()
        {
            var result = new T();
            var xml = XElement.Parse(text);
            foreach (var p in typeof(T).GetProperties())
            {
                var element = xml.Element(p.Name);
                if (element != null && p.PropertyType == typeof(string))
                    p.SetValue(result, element.Value, null);
            }
            return result;
        }

        private static string Post(string url, string body)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Timeout = 10000;
            var bytes = Encoding.UTF8.GetBytes(body);
            request.ContentLength = bytes.Length;
            using (var stream = request.GetRequestStream())
                stream.Write(bytes, 0, bytes.Length);
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
