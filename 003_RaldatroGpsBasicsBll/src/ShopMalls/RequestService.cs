/*
 * Sends signed GET and POST requests to the mall service and converts the response body into the
 * requested type. Each call builds a new HttpClient, signs the relative path with
 * AddSignToHeaders, prefixes Config.ShopMallServiceUrl and blocks until the response arrives.
 */
using Raldatro.LocationService.Infrastructure;
using System.Net.Http;
using System.Text;

namespace Raldatro.GpsBasicsBll.ShopMalls
{
    public class RequestService
    {
        /// <summary>
        /// 获取商城请求数据.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="url"></param>
        /// <returns></returns>
        public TEntity GetRequestService<TEntity>(string url)
        {
            string result = string.Empty;

            using (var httpClient = new HttpClient())
            {
                // The signature covers the relative url including its query string, not the full
                // server address.
                httpClient.AddSignToHeaders(url);
                var serverUrl = string.Format("{0}{1}", Config.ShopMallServiceUrl, url);
                // .Result blocks the calling thread until the response arrives, and the body is
                // read whatever the status code.
                var response = httpClient.GetAsync(serverUrl).Result;
                result = response.Content.ReadAsStringAsync().Result;
            }

            return result.ToObject<TEntity>();
        }

        /// <summary>
        /// 商城POST数据
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public TEntity PostRequestService<TEntity>(string url, string content)
        {
            string result = string.Empty;

            using (var httpClient = new HttpClient())
            {
                httpClient.AddSignToHeaders(url);
                var serverUrl = string.Format("{0}{1}", Config.ShopMallServiceUrl, url);
                // The body is sent as UTF-8 JSON text, so content must already be serialized.
                var response = httpClient.PostAsync(serverUrl, CreateContent(content)).Result;
                result = response.Content.ReadAsStringAsync().Result;
            }

            return result.ToObject<TEntity>();
        }

        private StringContent CreateContent(string source)
        {
            return new StringContent(source, Encoding.UTF8, "application/json");
        }
    }
}
