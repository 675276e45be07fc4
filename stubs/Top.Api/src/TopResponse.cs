// Stand-in for the Taobao Open Platform (TOP) SDK: Top.Api.TopResponse, the base of every answer.
namespace Top.Api
{
    public abstract class TopResponse
    {
        /// <summary>The gateway's error code; null when the call succeeded.</summary>
        public string ErrCode { get; set; }

        public string ErrMsg { get; set; }

        /// <summary>The answer's raw text.</summary>
        public string Body { get; set; }

        public bool IsError { get { return !string.IsNullOrEmpty(ErrCode); } }
    }
}
