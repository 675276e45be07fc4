using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Hosting;
using Newtonsoft.Json.Linq;
using Raldatro.Host;

namespace Raldatro.Tests.Api
{
    /// <summary>
    /// 001's site under ASP.NET, as the host runs it: one application per test run, and each call
    /// a POST of form fields with <c>method</c>, through the handler registered in Web.config.
    /// </summary>
    public static class ApiSite
    {
        static readonly Lazy<Worker> Site = new Lazy<Worker>(() =>
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "001_RaldatroApplicationApi")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            var site = Path.Combine(root, "001_RaldatroApplicationApi");
            return (Worker)ApplicationHost.CreateApplicationHost(typeof(Worker), "/", site);
        });

        /// <summary>Calls <paramref name="method"/> with name/value pairs; returns the body as text.</summary>
        public static string Call(string method, params string[] nameValues)
        {
            var form = new StringBuilder("method=" + HttpUtility.UrlEncode(method));
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                form.Append('&').Append(HttpUtility.UrlEncode(nameValues[i])).Append('=').Append(HttpUtility.UrlEncode(nameValues[i + 1]));
            return Send("application/x-www-form-urlencoded; charset=utf-8", Encoding.UTF8.GetBytes(form.ToString()));
        }

        /// <summary>Calls <paramref name="method"/> with one posted file (a multipart form) and name/value pairs.</summary>
        public static JObject Upload(string method, string field, string fileName, byte[] data, params string[] nameValues)
        {
            var boundary = Guid.NewGuid().ToString("N");
            var body = new MemoryStream();
            Action<string> put = t => { var b = Encoding.UTF8.GetBytes(t); body.Write(b, 0, b.Length); };
            var pairs = new[] { "method", method }.Concat(nameValues).ToArray();
            for (int i = 0; i + 1 < pairs.Length; i += 2)
                put("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + pairs[i] + "\"\r\n\r\n" + pairs[i + 1] + "\r\n");
            put("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
            body.Write(data, 0, data.Length);
            put("\r\n--" + boundary + "--\r\n");
            return JObject.Parse(Send("multipart/form-data; boundary=" + boundary, body.ToArray()));
        }

        static string Send(string contentType, byte[] body)
        {
            var headers = new[]
            {
                new[] { "Content-Type", contentType },
                new[] { "Content-Length", body.Length.ToString() },
                new[] { "Host", "127.0.0.1" }
            };
            var reply = Site.Value.Process("POST", "/api", "", headers, body, "127.0.0.1");
            return Encoding.UTF8.GetString(reply.Body);
        }

        /// <summary>Calls and parses the JSON answer.</summary>
        public static JObject Json(string method, params string[] nameValues)
        {
            return JObject.Parse(Call(method, nameValues));
        }
    }
}
