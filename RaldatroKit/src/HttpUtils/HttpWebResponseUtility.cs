using System.IO;
using System.Net;

namespace RaldatroKit.HttpUtils
{
    public static class HttpWebResponseUtility
    {
        /// <summary>
        /// Posts the bytes to the url as a form body and returns the server's answer.
        /// </summary>
        public static HttpWebResponse CreatePostHttpResponse(string url, byte[] data, int timeout)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.Timeout = timeout;
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            return (HttpWebResponse)request.GetResponse();
        }
    }
}
