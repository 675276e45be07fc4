using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Raldatro.CardManager.RemoteService.Data;

namespace Raldatro.CardManager.RemoteService
{
    /// <summary>
    /// 卡平台的 HTTP/JSON 访问：地址取自供应商的 Server(可不带 http://)，账号密码随每次请求带上。
    /// GET {server}/cards/{sim} 查卡，POST {server}/cards/{sim}/sms 发短信，
    /// GET {server}/cards/{sim}/sms?sendTime=&amp;content= 查回复。
    /// </summary>
    public abstract class RemoteServiceBase : IService
    {
        protected RemoteServiceBase(string server, string account, string password)
        {
            Server = server;
            Account = account;
            Password = password;
        }

        protected string Server { get; private set; }
        protected string Account { get; private set; }
        protected string Password { get; private set; }

        public bool GetCard(string simCard, out CardData card)
        {
            card = null;
            var text = Request("GET", CardUrl(Server, simCard, ""), null);
            if (text == null)
                return false;
            card = JsonConvert.DeserializeObject<CardData>(text);
            if (card != null && string.IsNullOrEmpty(card.SimId))
                card.SimId = simCard;
            return card != null;
        }

        public virtual bool SendSms(string simCard, string content)
        {
            return Request("POST", CardUrl(Server, simCard, "/sms"), "content=" + Uri.EscapeDataString(content ?? "")) != null;
        }

        public SmsReply QuerySms(string simCard, DateTime sendTime, string content)
        {
            var url = CardUrl(Server, simCard, "/sms") + "&sendTime=" + sendTime.ToString("yyyyMMddHHmmss")
                + "&content=" + Uri.EscapeDataString(content ?? "");
            var text = Request("GET", url, null);
            return text == null ? new SmsReply() : JsonConvert.DeserializeObject<SmsReply>(text) ?? new SmsReply();
        }

        protected string CardUrl(string server, string simCard, string path)
        {
            var root = server.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || server.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
                ? server : "http://" + server;
            return root.TrimEnd('/') + "/cards/" + Uri.EscapeDataString(simCard) + path
                + "?account=" + Uri.EscapeDataString(Account ?? "") + "&password=" + Uri.EscapeDataString(Password ?? "");
        }

        /// <summary>
        /// The answer's text; null when the platform answers 404 (no such card or message).
        /// </summary>
        protected static string Request(string method, string url, string form)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Timeout = 10000;
            if (form != null)
            {
                var bytes = Encoding.UTF8.GetBytes(form);
                request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
                request.ContentLength = bytes.Length;
                using (var stream = request.GetRequestStream())
                    stream.Write(bytes, 0, bytes.Length);
            }
            try
            {
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
            catch (WebException e)
            {
                var response = e.Response as HttpWebResponse;
                if (response != null && response.StatusCode == HttpStatusCode.NotFound)
                    return null;
                throw;
            }
        }
    }
}
