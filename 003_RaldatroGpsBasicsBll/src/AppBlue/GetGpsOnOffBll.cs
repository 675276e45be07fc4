using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：查询设备的GPS开关与震动报警状态
    /// </summary>
    public class GetGpsOnOffBll
    {
        /// <summary>
        /// 旧版格式的结果，data为GpsOnOffBll.GetStatusInfo的状态
        /// </summary>
        public string GetGpsOnOff(string macid, string lang)
        {
            var status = new GpsOnOffBll().GetStatusInfo(macid);
            return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(true, XMLAPI.langs(lang, "successQuery"), 0, status.ToJson());
        }
    }
}
