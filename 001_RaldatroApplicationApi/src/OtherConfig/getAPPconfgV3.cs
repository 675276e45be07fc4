/*
 * Returns app configuration as a bare anonymous object with no Response wrapper. IFSCAN,
 * LOGIN_MODE and HERFPORT are fixed values, and OFF_LINE_TIME and STATIC_SECONDS are read from
 * XMLAPI configuration.
 */
using System.Web;
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(false)]
    /// <summary>
    /// 后台配置APP配置接口（获取）
    /// </summary>
    public class getAPPconfgV3 : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getAPPconfgV3; }
        }

        protected override object HandleRequest()
        {
            return new
            {
                IFSCAN = "true",
                LOGIN_MODE = 2,
                HERFPORT = "http://www.serversite.example/front/serversite",
                OFF_LINE_TIME = XMLAPI.confings("OFF_LINE_TIME"),
                STATIC_SECONDS = XMLAPI.confings("STATIC_SECONDS"),
            };
        }
    }
}
