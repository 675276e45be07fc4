/*
 * Builds a JavaScript snippet for the track-playback page and returns it through Response.Success.
 * The snippet holds a table of map script URLs read from configuration, a document.write that
 * loads the one picked by the lang and mapType parameters, page globals, the session's mds value,
 * the caller's address and the service configuration for the session's login URL.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll;
    using Raldatro.LocationService.Infrastructure;
    using Raldatro.XMLSystem;
    using System;
    using System.Linq;
    using System.Text;
    using System.Web;

    /// <summary>
    /// 轨迹回放页面
    /// </summary>
    [VerifyAuth(true)]
    public class playback : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.playback; }
        }

        protected override object HandleRequest()
        {
            int objectid = Convert.ToInt32(GetParameters("custid"));
            int userId = Convert.ToInt32(GetParameters("objectid"));
            string lang = GetParameters("lang");
            // Upper-casing lets "osm" match the 'OSM' key in urlMapper.
            string mapType = GetParameters("mapType").ToUpper();
            StringBuilder txt = new StringBuilder();
            //需要再次加载地图js，否则轨迹页面的地图不可拖动，具体原因还没找出
            txt.Append("var urlMapper = {");
            txt.Append("\t\t\t'cn':{'BAIDU':'" + XMLAPI.confings("BAIDU") + "','GOOGLE':'" + XMLAPI.confings("GOOGLECN") + "'},");
            txt.Append("\t\t\t'en':{'GOOGLE':'" + XMLAPI.confings("GOOGLEEN") + "','OSM':'" + XMLAPI.confings("OSM") + "'}");
            txt.Append("};");
            // Both values are JavaScript-escaped before being embedded. A pair missing from the
            // table, such as cn with OSM, yields an undefined src in the browser.
            txt.Append("document.write('<script type=\"text/javascript\" src=\"' + urlMapper[\"" + HttpUtility.JavaScriptStringEncode(lang) + "\"][\"" + HttpUtility.JavaScriptStringEncode(mapType) + "\"] + '\"></script>');");
            txt.Append("var SIGN='';");
            txt.Append("var IS_LOCAL='true';");
            txt.Append("var IS_CLIENT=false;");
            // Round-tripping through int.Parse means a non-numeric setting throws FormatException
            // here, so no response is built.
            txt.Append("var off_line_time = " + int.Parse(XMLAPI.confings("OFF_LINE_TIME")).ToString() + ";");
            txt.Append("var static_seconds = " + int.Parse(XMLAPI.confings("static_seconds")).ToString() + ";");
            txt.Append("var LOCAL_LOGO_URL='';var mds = '" + LogingSession.mds + "';");
            txt.Append("var CLIENT_IP='" + HttpContext.Current.Request.ServerVariables.Get("Remote_Addr").ToString() + "';");
            loaderManage loaderManage = new loaderManage();
            string authUrl = LogingSession.loginUrl;
            txt.Append(loaderManage.serviceConfig(lang, authUrl));

            return Response.Success("", txt);
        }
    }
}
