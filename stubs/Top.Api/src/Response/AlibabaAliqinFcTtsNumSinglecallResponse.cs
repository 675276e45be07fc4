// Stand-in for the Taobao Open Platform (TOP) SDK: Top.Api.Response.AlibabaAliqinFcTtsNumSinglecallResponse.
namespace Top.Api.Response
{
    public class AlibabaAliqinFcTtsNumSinglecallResponse : TopResponse
    {
    }
}
