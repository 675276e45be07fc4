// Stand-in for the outside servers that the program calls by address: routes each request to the
// service that answers its path. Each service keeps what it was sent in memory; the file server
// hands out the files of a folder.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace OutsideServices
{
    public class OutsideServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private Thread thread;

        public OutsideServer(string prefix)
        {
            listener.Prefixes.Add(prefix);
        }

        public WechatPay WechatPay { get; } = new WechatPay();
        public AppPush AppPush { get; } = new AppPush();
        public SimPlatform SimPlatform { get; } = new SimPlatform();
        public CoinSystem CoinSystem { get; } = new CoinSystem();
        public PoiLookup PoiLookup { get; } = new PoiLookup();
        public NotificationCenter NotificationCenter { get; } = new NotificationCenter();
        public CardService CardService { get; } = new CardService();
        public IotCardPlatform IotCardPlatform { get; } = new IotCardPlatform();
        public ViolationQuery ViolationQuery { get; } = new ViolationQuery();

        /// <summary>The folder whose files the file server (/files/NAME) hands out; null for none.</summary>
        public string FilesFolder { get; set; }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Loop) { IsBackground = true };
            thread.Start();
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            var request = context.Request;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();
            var path = request.Url.AbsolutePath;
            Answer answer;
            if (path.StartsWith("/pay/", StringComparison.OrdinalIgnoreCase))
                answer = WechatPay.Handle(path, body);
            else if (path.StartsWith("/push", StringComparison.OrdinalIgnoreCase))
                answer = AppPush.Handle(request.QueryString);
            else if (path.StartsWith("/cards/", StringComparison.OrdinalIgnoreCase))
                answer = SimPlatform.Handle(request.HttpMethod, path, request.QueryString, body);
            else if (path.Equals("/token", StringComparison.OrdinalIgnoreCase))
                answer = CoinSystem.Token(body);
            else if (path.StartsWith("/coin/", StringComparison.OrdinalIgnoreCase))
                answer = CoinSystem.Handle(request.HttpMethod, path, request.QueryString, request.Headers["Authorization"], body);
            else if (path.Equals("/poi", StringComparison.OrdinalIgnoreCase))
                answer = PoiLookup.Single(request.QueryString);
            else if (path.Equals("/poi/list", StringComparison.OrdinalIgnoreCase))
                answer = PoiLookup.List(body);
            else if (path.Equals("/notificationcenter/PushServices.ashx", StringComparison.OrdinalIgnoreCase))
                answer = NotificationCenter.Handle(body);
            else if (path.StartsWith("/cardservice/", StringComparison.OrdinalIgnoreCase))
                answer = CardService.Handle(path);
            else if (path.Equals("/iotAPI/api/iot/interface/device/infos", StringComparison.OrdinalIgnoreCase))
                answer = IotCardPlatform.DeviceInfos(body);
            else if (path.Equals("/wz/query", StringComparison.OrdinalIgnoreCase))
                answer = ViolationQuery.Query(request.QueryString);
            else if (path.Equals("/wz/citys", StringComparison.OrdinalIgnoreCase))
                answer = ViolationQuery.Citys(request.QueryString);
            else if (path.StartsWith("/files/", StringComparison.OrdinalIgnoreCase))
                answer = File(path.Substring("/files/".Length));
            else
                answer = new Answer(404, "text/plain", "no such service");
            var bytes = answer.Data ?? Encoding.UTF8.GetBytes(answer.Text);
            context.Response.StatusCode = answer.Status;
            context.Response.ContentType = answer.Data != null ? answer.ContentType : answer.ContentType + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private Answer File(string name)
        {
            var file = FilesFolder == null || name != Path.GetFileName(name) ? null : Path.Combine(FilesFolder, name);
            if (file == null || !System.IO.File.Exists(file))
                return new Answer(404, "text/plain", "no such file");
            return new Answer(200, "application/octet-stream", (string)null) { Data = System.IO.File.ReadAllBytes(file) };
        }

        public void Dispose()
        {
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }
    }

    public class Answer
    {
        public Answer(int status, string contentType, string text)
        {
            Status = status;
            ContentType = contentType;
            Text = text;
        }

        public int Status { get; private set; }
        public string ContentType { get; private set; }
        public string Text { get; private set; }
        /// <summary>The body as bytes, for a file; null for a text answer.</summary>
        public byte[] Data { get; set; }
    }
}
