/*
 * Fetches operating statistics for a sort id given in the request, or for the logged-in account
 * when none is given, using the session time zone.
 */
using System;


namespace Raldatro.Application.Api.RiskControl
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.GpsBasicsBll.RiskControl;
    using Raldatro.LocationService.Dtos.RiskControl;
    using Raldatro.Application.Api.VerifyAttribute;

    /// <summary>
    /// 风控统计
    /// </summary>
    [VerifyAuth]
    public class GetOperatingStatistics : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.GetOperatingStatistics; } }

        protected override object HandleRequest()
        {
            // Guid.Parse runs only for a non-empty sortid and throws if it is malformed. An empty
            // or all-zero value falls back to LogingSession.id.
            var sortid =string.IsNullOrEmpty(GetParameters("sortid"))?Guid.Empty: Guid.Parse(GetParameters("sortid"));

            if (sortid == Guid.Empty)
            {
                sortid = LogingSession.id;
            }

            var data = new GetOperatingStatisticsBll().GetOperatingStatistics(sortid, LogingSession.timeZone);
            return new OutputRow(true, 200, "", data);
        }
    }
}
