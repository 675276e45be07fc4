/*
 * Returns the alarm distribution by region for the logged-in account from StatisticForCity.Get,
 * with no request parameters read.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.Statistics;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.Statistics
{
    /// <summary>
    /// 获取报警地区分布
    /// </summary>
    [VerifyAuth]
    public class RISKcityDistribution : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.RISKcityDistribution; } }
       

        protected override object HandleRequest()
        {
            // The only input is LogingSession.id; the list is wrapped in a success response as
            // returned.
            var list = new StatisticForCity().Get(LogingSession.id);

            return Response.Success("", list);
        }


    }
}
