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
            var body = Encoding.UTF8.GetBytes(form.ToString());
            var headers = new[]
            {
                new[] { "Content-Type", "application/x-www-form-urlencoded; charset=utf-8" },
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
