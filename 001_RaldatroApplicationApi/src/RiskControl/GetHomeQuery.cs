/*
 * Loads the home-page summary for the logged-in account by passing LogingSession.id to
 * HomeQuery.Get, and wraps the HomeQueryDto in a success response.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.RiskControl;
using Raldatro.LocationService.Dtos.RiskControl;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.RiskControl
{
    /// <summary>
    /// 首页查询
    /// </summary>
    [VerifyAuth]
    public class GetHomeQuery : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.GetHomeQuery; } }
        protected override object HandleRequest()
        {
            HomeQuery bll = new HomeQuery();
            // No request parameters are read; the result depends only on the session id.
            HomeQueryDto dto = bll.Get(LogingSession.id);
            
            return Response.Success("", dto);
        }
    }
}
