using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Web.Hosting;

namespace Raldatro.Host
{
    /// <summary>
    /// Does a web server's part for the site in 001: listens on 127.0.0.1 and hands each request to
    /// ASP.NET through <see cref="Worker"/>, so the handler registered in Web.config serves it.
    /// Usage: Raldatro.Host.exe [sitePath]; the port comes from the HostPort setting.
    /// </summary>
    public static class Program
    {
        static string site;
        static Worker worker;

        public static void Main(string[] args)
        {
            site = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            var port = Environment.GetEnvironmentVariable("RALDATRO_PORT") ?? ConfigurationManager.AppSettings["HostPort"] ?? "8080";
            worker = (Worker)ApplicationHost.CreateApplicationHost(typeof(Worker), "/", site);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:{0}/ for {1}", port, site);
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Serve(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    try { context.Response.StatusCode = 500; context.Response.Close(); } catch (Exception) { }
                }
            }
        }

        static void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            byte[] body;
            using (var buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            var headers = new string[request.Headers.Count][];
            for (int i = 0; i < headers.Length; i++)
                headers[i] = new[] { request.Headers.GetKey(i), request.Headers.Get(i) };

            Func<Reply> process = () => worker.Process(request.HttpMethod, request.Url.AbsolutePath, request.Url.Query.TrimStart('?'),
                headers, body, request.RemoteEndPoint.Address.ToString());
            Reply reply;
            try
            {
                reply = process();
            }
            catch (AppDomainUnloadedException)
            {
                // ASP.NET unloads the site when its files change (Web.config, bin): start it again.
                worker = (Worker)ApplicationHost.CreateApplicationHost(typeof(Worker), "/", site);
                reply = process();
            }

            var response = context.Response;
            response.StatusCode = reply.Status;
            foreach (var header in reply.Headers)
            {
                if (string.Equals(header[0], "Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
                if (string.Equals(header[0], "Content-Type", StringComparison.OrdinalIgnoreCase)) response.ContentType = header[1];
                else response.AddHeader(header[0], header[1]);
            }
            response.ContentLength64 = reply.Body.Length;
            response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
            response.Close();
        }
    }
}
