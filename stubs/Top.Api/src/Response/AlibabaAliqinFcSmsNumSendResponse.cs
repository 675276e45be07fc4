// Stand-in for the Taobao Open Platform (TOP) SDK: Top.Api.Response.AlibabaAliqinFcSmsNumSendResponse.
namespace Top.Api.Response
{
    public class AlibabaAliqinFcSmsNumSendResponse : TopResponse
    {
    }
}
