using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace Raldatro.Host
{
    /// <summary>What ASP.NET answered to one request.</summary>
    [Serializable]
    public class Reply
    {
        public int Status = 200;
        public List<string[]> Headers = new List<string[]>();
        public byte[] Body;
    }

    /// <summary>
    /// Lives in the site's AppDomain and runs one request at a time through ASP.NET.
    /// </summary>
    public class Worker : MarshalByRefObject
    {
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public Reply Process(string verb, string path, string query, string[][] headers, byte[] body, string remoteAddress)
        {
            var reply = new Reply();
            using (var output = new MemoryStream())
            {
                var request = new Request(verb, path, query, headers, body, remoteAddress, output, reply);
                HttpRuntime.ProcessRequest(request);
                request.Done.WaitOne();
                reply.Body = output.ToArray();
            }
            return reply;
        }

        /// <summary>
        /// A request handed over from the listener: method, URL, headers and body go in, status,
        /// headers and body come back in a <see cref="Reply"/>.
        /// </summary>
        class Request : SimpleWorkerRequest
        {
            readonly string verb;
            readonly string[][] headers;
            readonly byte[] body;
            readonly string remoteAddress;
            readonly Stream output;
            readonly Reply reply;
            public readonly System.Threading.ManualResetEvent Done = new System.Threading.ManualResetEvent(false);

            public Request(string verb, string path, string query, string[][] headers, byte[] body, string remoteAddress, Stream output, Reply reply)
                : base(path.TrimStart('/'), query, TextWriter.Null)
            {
                this.verb = verb;
                this.headers = headers;
                this.body = body;
                this.remoteAddress = remoteAddress;
                this.output = output;
                this.reply = reply;
            }

            public override string GetHttpVerbName() { return verb; }

            public override string GetRemoteAddress() { return remoteAddress; }

            public override string GetKnownRequestHeader(int index)
            {
                return Find(GetKnownRequestHeaderName(index));
            }

            public override string GetUnknownRequestHeader(string name)
            {
                return Find(name);
            }

            public override string[][] GetUnknownRequestHeaders()
            {
                var unknown = new List<string[]>();
                foreach (var header in headers)
                    if (GetKnownRequestHeaderIndex(header[0]) < 0) unknown.Add(header);
                return unknown.ToArray();
            }

            string Find(string name)
            {
                foreach (var header in headers)
                    if (string.Equals(header[0], name, StringComparison.OrdinalIgnoreCase)) return header[1];
                return null;
            }

            public override byte[] GetPreloadedEntityBody() { return body; }

            public override bool IsEntireEntityBodyIsPreloaded() { return true; }

            public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

            public override void SendStatus(int statusCode, string statusDescription) { reply.Status = statusCode; }

            public override void SendKnownResponseHeader(int index, string value)
            {
                reply.Headers.Add(new[] { GetKnownResponseHeaderName(index), value });
            }

            public override void SendUnknownResponseHeader(string name, string value)
            {
                reply.Headers.Add(new[] { name, value });
            }

            public override void SendResponseFromMemory(byte[] data, int length)
            {
                output.Write(data, 0, length);
            }

            public override void EndOfRequest()
            {
                Done.Set();
            }
        }
    }
}
