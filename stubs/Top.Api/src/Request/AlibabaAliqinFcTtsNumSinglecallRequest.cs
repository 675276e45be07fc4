// Stand-in for the Taobao Open Platform (TOP) SDK: Top.Api.Request.AlibabaAliqinFcTtsNumSinglecallRequest,
// a voice call through the gateway (method alibaba.aliqin.fc.tts.num.singlecall). The code only
// passes it on, so it has no fields of its own here.
using Top.Api.Response;

namespace Top.Api.Request
{
    public class AlibabaAliqinFcTtsNumSinglecallRequest : ITopRequest<AlibabaAliqinFcTtsNumSinglecallResponse>
    {
        public string GetApiName()
        {
            return "alibaba.aliqin.fc.tts.num.singlecall";
        }

        public string Check()
        {
            return null;
        }

        public AlibabaAliqinFcTtsNumSinglecallResponse CreateResponse()
        {
            return new AlibabaAliqinFcTtsNumSinglecallResponse();
        }
    }
}
