/*
 * Produces two JavaScript snippets for the front end from server settings, which each instance
 * reads through XMLAPI.confings when it is constructed. serviceConfig emits the global _CONFIG_
 * object plus MONITOR_DOMAIN and LOGIN_SITE globals. dynamicLoadScript emits a loader function
 * that reads _CONFIG_.STATIC_SITE and _CONFIG_.CONFIG_VERSION when it is called, so the config
 * script has to run before the loader is used.
 */
using System.Linq;
using System.Text;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll
{
    /// <summary>
    /// METHODNAME: loaderManage
    /// PURPOSE:Loader资源
    /// </summary>
    public class loaderManage
    {
        //地图检测路径
        private string MONITOR_DOMAIN = Raldatro.XMLSystem.XMLAPI.confings("MONITOR_DOMAIN");

        //回放服务器路径
        private string PLAYBACK_SERVER_PATH = Raldatro.XMLSystem.XMLAPI.confings("PLAYBACK_SERVER_PATH");

        //报表回放服务器路径

        private string REPORT_SERVER_PATH = Raldatro.XMLSystem.XMLAPI.confings("REPORT_SERVER_PATH");
        //回放备用
        private string PLAYBACK_SERVER_BACKUP = Raldatro.XMLSystem.XMLAPI.confings("PLAYBACK_SERVER_BACKUP");

        //远程ip设置FID
        private string REMOTE_URL = Raldatro.XMLSystem.XMLAPI.confings("REMOTE_URL");
        //升级host

        private string UPDATE_URL = Raldatro.XMLSystem.XMLAPI.confings("UPDATE_URL");
        //timely host
        private string TIMELY_URL = Raldatro.XMLSystem.XMLAPI.confings("TIMELY_URL");
      
        //树加载域

        private string TREE_LOAD_URL = Raldatro.XMLSystem.XMLAPI.confings("TREE_LOAD_URL");

        //心跳检测域名
        private string AJAX_TIME_DETECT_URL = Raldatro.XMLSystem.XMLAPI.confings("AJAX_TIME_DETECT_URL");
        //公交域名
        private string BUS_API_URL = Raldatro.XMLSystem.XMLAPI.confings("BUS_API_URL");
        //反向地址解析域名
        private string GEO_CODER_DETECT_URL = Raldatro.XMLSystem.XMLAPI.confings("GEO_CODER_DETECT_URL");
        //心跳检测域名备用
        private string AJAX_TIME_BACKUP = Raldatro.XMLSystem.XMLAPI.confings("AJAX_TIME_BACKUP");

        //反向地址解析备用
        private string GEO_CODER_BACKUP = Raldatro.XMLSystem.XMLAPI.confings("GEO_CODER_BACKUP");

        //版本配置
        private string CONFIG_VERSION = Raldatro.XMLSystem.XMLAPI.confings("CONFIG_VERSION");
        //静态资源
        private string STATIC_SITE = Raldatro.XMLSystem.XMLAPI.confings("STATIC_SITE");

        //对象图标
        private string TOP_OBJICO = Raldatro.XMLSystem.XMLAPI.confings("TOP_OBJICO");

        //反向地址解析域名
        private string GEO_CODER_URL = Raldatro.XMLSystem.XMLAPI.confings("GEO_CODER_URL");



        /// <summary>
        /// 加载服务器计算器的方法
        /// </summary>
        /// <returns></returns>
        public StringBuilder dynamicLoadScript()
        {
            // The generated function iterates over the keys of scripts with for...in and skips
            // empty entries.
            StringBuilder comStr = new StringBuilder();
            comStr.Append("var dynamicLoadScript = function(scripts){");
            comStr.Append("    for(var index in scripts){");
            comStr.Append("    if(scripts[index]){");
            comStr.Append("       var start=scripts[index].charAt(0),url;");
            // Entries starting with '.' or 'h' are used unchanged, which covers ./ paths and http
            // addresses, and anything else is placed under STATIC_SITE. Example: 'js/map.js'
            // becomes STATIC_SITE + '/js/map.js'.
            comStr.Append("       if(start=='.'||start=='h'){");
            comStr.Append("          url=scripts[index];");
            comStr.Append("       }else{");
            comStr.Append("          url=_CONFIG_.STATIC_SITE+'/'+scripts[index];");
            comStr.Append("        }");
            // Appending ?v= with CONFIG_VERSION gives each configured version its own URL, so
            // changing the version makes browsers fetch new copies.
            comStr.Append("    _.ajax.getScript(url+'?v='+_CONFIG_.CONFIG_VERSION);");
            comStr.Append("    }");
            comStr.Append("  }");

            comStr.Append("};");

            return comStr;
        }
        /// <summary>
        /// 加载前端配置类
        /// </summary>
        /// <returns></returns>

        public StringBuilder serviceConfig(string CONFIG_LANG,string LOGIN_SITE)
        {
            // A null or empty language falls back to cn. Only this value from the caller is
            // JavaScript-string-encoded; the configured values below are inserted into
            // single-quoted literals exactly as read.
            CONFIG_LANG = string.IsNullOrEmpty(CONFIG_LANG) ? "cn" : CONFIG_LANG;
            StringBuilder comStr = new StringBuilder();
            comStr.Append("var MONITOR_DOMAIN='" + MONITOR_DOMAIN + "';");
            // LOGIN_SITE is always emitted as an empty string.
            comStr.Append("var LOGIN_SITE='';");
            comStr.Append("var _CONFIG_ = {");
            comStr.Append("                    'CONFIG_LANG':'" + System.Web.HttpUtility.JavaScriptStringEncode(CONFIG_LANG) + "',");
            // Environment and page are written as fixed values.
            comStr.Append("                    'WEB_ENVIRONMENT':'0',");
            comStr.Append("                     'PAGE':'monitor',");
            comStr.Append("                    'CONFIG_VERSION':'" + CONFIG_VERSION + "',");
            comStr.Append("                    'REPORT_SERVER_PATH':'" + REPORT_SERVER_PATH + "',");
            comStr.Append("                    'PLAYBACK_SERVER_PATH':'" + PLAYBACK_SERVER_PATH + "',");
            comStr.Append("                    'PLAYBACK_SERVER_BACKUP':'" + PLAYBACK_SERVER_BACKUP + "',");
            comStr.Append("                    'REMOTE_URL':'" + REMOTE_URL + "',");
            comStr.Append("                    'UPDATE_URL':'" + UPDATE_URL + "',");
            comStr.Append("                    'TIMELY_URL':'" + TIMELY_URL + "',");
            comStr.Append("                    'GEO_CODER_URL':'" + GEO_CODER_URL + "',");
            // The tree load URL and the two backup entries are wrapped as one-element arrays,
            // while the other settings are plain strings.
            comStr.Append("                    'TREE_LOAD_URL':['" + TREE_LOAD_URL + "'],");
            comStr.Append("                    'STATIC_SITE':'" + STATIC_SITE + "',");
            comStr.Append("                    'AJAX_TIME_DETECT_URL':'" + AJAX_TIME_DETECT_URL + "',");
            comStr.Append("                    'BUS_API_URL':'" + BUS_API_URL + "',");
            comStr.Append("                    'GEO_CODER_DETECT_URL':'" + GEO_CODER_DETECT_URL + "',");
            comStr.Append("                    'AJAX_TIME_BACKUP':['" + AJAX_TIME_BACKUP + "'],");
            // The last property has no trailing comma, so a new entry must go above it or add a
            // comma here.
            comStr.Append("                    'GEO_CODER_BACKUP':['" + GEO_CODER_BACKUP + "']");
            comStr.Append("};");

            return comStr;
        }
    }
}
