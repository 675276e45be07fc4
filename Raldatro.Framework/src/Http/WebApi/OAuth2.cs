using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace Raldatro.Framework.Http.WebApi
{
    /// <summary>A client's OAuth 2 credentials and the access token it holds.</summary>
    public class OAuth2
    {
        public OAuth2(string clientId, string clientSecret)
        {
            ClientId = clientId;
            ClientSecret = clientSecret;
        }

        public string ClientId { get; private set; }
        public string ClientSecret { get; private set; }
        public string AccessToken { get; set; }
    }

    public class ClientToken
    {
        public string AccessToken { get; set; }
    }

    /// <summary>
    /// Asks a token server for an access token with the client-credentials grant (a form POST of
    /// grant_type, client_id and client_secret, answered by JSON with access_token).
    /// </summary>
    public class ClientTokenHolder
    {
        public ClientToken RequestToken(string tokenServerUrl, string clientId, string clientSecret)
        {
            var form = string.Format("grant_type=client_credentials&client_id={0}&client_secret={1}",
                Uri.EscapeDataString(clientId ?? ""), Uri.EscapeDataString(clientSecret ?? ""));
            var json = OAuth2Restful.Send("POST", new Uri(tokenServerUrl), "application/x-www-form-urlencoded", form, null);
            return new ClientToken { AccessToken = (string)JObject.Parse(json)["access_token"] };
        }
    }

    /// <summary>
    /// Calls a web API with the access token of its OAuth2 settings as a bearer token.
    /// </summary>
    public class OAuth2Restful
    {
        private readonly OAuth2 settings;
        private readonly HttpContentType contentType;

        public OAuth2Restful(OAuth2 settings, HttpContentType contentType)
        {
            this.settings = settings;
            this.contentType = contentType;
        }

        /// <summary>The response body of a GET.</summary>
        public string Get(Uri url)
        {
            return Send("GET", url, null, null, settings.AccessToken);
        }

        /// <summary>The response body of a POST of <paramref name="body"/>.</summary>
        public string Post(Uri url, string body)
        {
            return Send("POST", url, contentType == HttpContentType.JSON ? "application/json" : null, body, settings.AccessToken);
        }

        internal static string Send(string method, Uri url, string contentType, string body, string accessToken)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            if (accessToken != null)
                request.Headers[HttpRequestHeader.Authorization] = "Bearer " + accessToken;
            if (body != null)
            {
                var bytes = Encoding.UTF8.GetBytes(body);
                request.ContentType = contentType + "; charset=utf-8";
                request.ContentLength = bytes.Length;
                using (var stream = request.GetRequestStream())
                    stream.Write(bytes, 0, bytes.Length);
            }
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
