using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：设置设备的GPS开关
    /// </summary>
    public class GpsOnOffOldBll
    {
        /// <summary>
        /// state为整数的开关值；不是整数或没有保存时失败
        /// </summary>
        public string GpsOnOffOld(string macid, string state, string lang)
        {
            int value;
            if (int.TryParse(state, out value) && new GpsOnOffBll().GetGpsInfo(value, macid))
                return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(true, XMLAPI.langs(lang, "userMessage6"), 0, "");
            return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(false, XMLAPI.langs(lang, "userMessage5"), 1, "");
        }
    }
}
