/*
 * Searches a customer's users and devices by keyword and returns their GPS info for the given map
 * type through TrackManage, in the session language.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll;
using System;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// app检索
    /// </summary>
    [VerifyAuth(true)]
    [VerifyCompanyOperation("custid")]
    public class FuzzySearchForapp : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.FuzzySearchForapp; }
        }

        protected override object HandleRequest()
        {
            string mapType = GetParameters("mapType");
            //搜索关键字
            string param = GetParameters("param").Trim();
            //检索的客户：当前登录用户或其下级
            Guid custId = Guid.Parse(GetParameters("custid"));

            // custid is also the parameter named by VerifyCompanyOperation; this overload takes a
            // single keyword string, unlike the macid-array call in GetGpsInfoByMacsUtc.
            return Response.Success("", new TrackManage().GetUserAndGPSInfoUtcByMacids(mapType, param, custId, LogingSession.language));
        }
    }
}
