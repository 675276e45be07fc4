using System;
using System.IO;
using System.Net;
using System.Text;

namespace Raldatro.Framework.Http.Web
{
    /// <summary>
    /// Fetches web pages: each Get or Post keeps the response's text for GetText.
    /// </summary>
    public class Visitor : IDisposable
    {
        private string text;

        public Visitor()
        {
            Timeout = 100000;
        }

        /// <summary>Time allowed for a request, in milliseconds.</summary>
        public int Timeout { get; set; }

        public void Get(string url)
        {
            Send(url, null, null);
        }

        public Visitor GetContent(string url)
        {
            Get(url);
            return this;
        }

        /// <summary>Posts <paramref name="form"/> (form-encoded) in <paramref name="encoding"/>.</summary>
        public Visitor PostContent(string url, string form, Encoding encoding)
        {
            Send(url, form, encoding);
            return this;
        }

        /// <summary>The text of the last response.</summary>
        public string GetText()
        {
            return text;
        }

        private void Send(string url, string form, Encoding encoding)
        {
            var request = (HttpWebRequest)WebRequest.Create(url.Trim());
            request.Timeout = Timeout;
            if (form != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                var body = encoding.GetBytes(form);
                request.ContentLength = body.Length;
                using (var stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Charset(response)))
                text = reader.ReadToEnd();
        }

        private static Encoding Charset(HttpWebResponse response)
        {
            try
            {
                return string.IsNullOrEmpty(response.CharacterSet) ? Encoding.UTF8 : Encoding.GetEncoding(response.CharacterSet);
            }
            catch (ArgumentException)
            {
                return Encoding.UTF8;
            }
        }

        public void Dispose()
        {
            text = null;
        }
    }
}
