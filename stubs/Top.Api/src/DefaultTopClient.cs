// Stand-in for the Taobao Open Platform (TOP) SDK: Top.Api.DefaultTopClient. Nothing is sent to the
// gateway; each accepted request is kept in TopOutbox (so a test can read a verification code back),
// a request the gateway would refuse gets the gateway's error code.
using System;

namespace Top.Api
{
    public class DefaultTopClient : ITopClient
    {
        private readonly string serverUrl;
        private readonly string appKey;
        private readonly string appSecret;

        public DefaultTopClient(string serverUrl, string appKey, string appSecret)
        {
            this.serverUrl = serverUrl;
            this.appKey = appKey;
            this.appSecret = appSecret;
        }

        public T Execute<T>(ITopRequest<T> request) where T : TopResponse
        {
            if (request == null)
                throw new ArgumentNullException("request");
            var error = request.Check();
            if (error != null)
            {
                var refused = (T)Activator.CreateInstance(typeof(T));
                refused.ErrCode = error;
                refused.ErrMsg = "Remote service error";
                refused.Body = "{\"error_response\":{\"code\":15,\"msg\":\"Remote service error\",\"sub_code\":\"" + error + "\"}}";
                return refused;
            }
            TopOutbox.Add(new TopOutbox.Record(request.GetApiName(), appKey, request));
            var response = request.CreateResponse();
            response.Body = "{\"" + request.GetApiName().Replace('.', '_') + "_response\":{\"result\":{\"err_code\":\"0\",\"success\":true}}}";
            return response;
        }
    }
}
