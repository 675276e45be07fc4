/*
 * Returns simple trip statistics for a device: the macid and a query type, which is 0 when type is
 * empty, are passed with the session time zone to SimpleTripStatisticsBll.GetTripStatistics, and
 * the result is wrapped in a success response.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 简单行程统计
    /// </summary>
    [VerifyAuth(true)]
    public class SimpleTripStatistics : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SimpleTripStatistics; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            int query = string.IsNullOrEmpty(GetParameters("type")) ? 0 : int.Parse(GetParameters("type"));
            return Response.Success("", new SimpleTripStatisticsBll().GetTripStatistics(macid, query, LogingSession.timeZone));
        }
    }
}
