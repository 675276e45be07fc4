// Stand-in for the Taobao Open Platform (TOP) SDK client, Top.Api.ITopClient: the SMS and voice-call
// gateway is not reached from here. Only the members that the code calls.
namespace Top.Api
{
    public interface ITopClient
    {
        T Execute<T>(ITopRequest<T> request) where T : TopResponse;
    }

    public interface ITopRequest<T> where T : TopResponse
    {
        /// <summary>The gateway's method name.</summary>
        string GetApiName();

        /// <summary>Checks the request's parameters as the gateway does; null when they pass, else the error code.</summary>
        string Check();

        /// <summary>Makes the response that the gateway gives for an accepted request.</summary>
        T CreateResponse();
    }
}
