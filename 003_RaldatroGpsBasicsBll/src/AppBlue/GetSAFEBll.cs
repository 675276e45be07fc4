using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：设防状态
    /// </summary>
    public class GetSAFEBll
    {
        /// <summary>
        /// 设备服务配置里的设防开关，开为"1"、否则为"0"
        /// </summary>
        public string GetSAFE(string macid, string lang)
        {
            var config = new GpsUserServerConfigBll().LoadOrAdd(macid);
            string safe = config.Protec != null && config.Protec.ProtectionSwitch.GetValueOrDefault() ? "1" : "0";
            return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(true, XMLAPI.langs(lang, "successQuery"), 0, "\"" + safe + "\"");
        }
    }
}
