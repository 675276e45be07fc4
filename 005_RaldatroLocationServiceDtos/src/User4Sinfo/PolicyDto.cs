/*
 * Holds a policy API reply: an int status and a message that wrap a PolicyApiDto result of order
 * and project identifiers and the policy number.
 */
using Raldatro.FastTransaction.Data;
namespace Raldatro.LocationService.Dtos.User4Sinfo
{
    /// <summary>
    /// 返回结果
    /// </summary>
    public class PolicyApiResultDto
    {
        public int status { get; set; }
        public string message { get; set; }
        public PolicyApiDto result { get; set; }

    }
    /// <summary>
    /// 保险详细返回
    /// </summary>
    public class PolicyApiDto
    {
        public string orderId { get; set; }
        public string projectId { get; set; }
        public string apiId { get; set; }
        /// <summary>
        /// projectId and ispOrderNo have the same names as fields of requesthead.
        /// </summary>
        public string ispOrderNo { get; set; }
        /// <summary>
        /// 保险单号
        /// </summary>
        public string policyNo { get; set; }
    }
}
