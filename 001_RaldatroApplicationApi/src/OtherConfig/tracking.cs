/*
 * Builds a JavaScript snippet of client globals for the tracking page and returns the
 * StringBuilder as success data. The snippet maps language and map type to configured map script
 * URLs and writes the chosen script tag. It then sets timing values, the session mds and the
 * caller's address, and appends loaderManage's language-specific service configuration.
 */
using Raldatro.GpsBasicsBll;
using System;
using System.Linq;
using System.Text;
using System.Web;
using Raldatro.XMLSystem;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(true)]
    /// <summary>
    /// 获取智能定位系统信息
    /// </summary>
    public class tracking:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.tracking; }
        }
        protected override object HandleRequest()
        {
            int custId = Convert.ToInt32(this.GetParameters("custid"));
            int objectid = Convert.ToInt32(this.GetParameters("objectid"));
            string lang = this.GetParameters("lang");
            // mapType is upper-cased so it can match the BAIDU, GOOGLE and OSM keys. lang is not
            // normalised, so only an exact "cn" or "en" selects an entry.
            string mapType = this.GetParameters("mapType").ToUpper();


            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            //根据多语言切换地图
            sb.Append("var urlMapper = {");
            sb.Append("\t\t\t'cn':{'BAIDU':'" + XMLSystem.XMLAPI.confings("BAIDU") + "','GOOGLE':'" + XMLSystem.XMLAPI.confings("GOOGLECN") + "'},");
            sb.Append("\t\t\t'en':{'GOOGLE':'" + XMLSystem.XMLAPI.confings("GOOGLEEN") + "','OSM':'" + XMLSystem.XMLAPI.confings("OSM") + "'}");
            sb.Append("};");
            // Both values are JavaScript-string-encoded before being embedded in the quoted
            // lookup. A pair missing from urlMapper, such as cn with OSM, evaluates to undefined
            // in the browser.
            sb.Append("document.write('<script type=\"text/javascript\" src=\"' + urlMapper[\"" + HttpUtility.JavaScriptStringEncode(lang) + "\"][\"" + HttpUtility.JavaScriptStringEncode(mapType) + "\"] + '\"></script>');");
            //----------------end----------------
            sb.Append("var SIGN='';");
            sb.Append("var IS_LOCAL='true';");
            sb.Append("var IS_CLIENT=false;");
            // Both configuration values go through int.Parse, so a non-numeric setting throws here
            // instead of being written into the script.
            sb.Append("var off_line_time = " + (int.Parse(XMLSystem.XMLAPI.confings("OFF_LINE_TIME"))).ToString() + ";");
            sb.Append("var static_seconds = " + (int.Parse(XMLSystem.XMLAPI.confings("static_seconds"))).ToString() + ";");
            sb.Append("var LOCAL_LOGO_URL='';var mds = '" + LogingSession.mds + "';");
            sb.Append("var CLIENT_IP='" + HttpContext.Current.Request.ServerVariables.Get("Remote_Addr").ToString() + "';");//获取客户端IP
            //根据多语言获取配置信息

            loaderManage loadermanager = new loaderManage();
            string url = LogingSession.loginUrl;
            sb.Append(loadermanager.serviceConfig(lang, url));


            return Raldatro.Application.Api.Response.Success("", sb);
        }
    }
}
