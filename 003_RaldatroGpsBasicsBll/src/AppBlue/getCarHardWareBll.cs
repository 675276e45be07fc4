using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 旧版APP：车况数据
    /// </summary>
    public class getCarHardWareBll
    {
        /// <summary>
        /// GetCarHardWareBll的车况数据，按东八区显示
        /// </summary>
        public string getCarHardWareByMacid(string macid, string lang)
        {
            var data = new GetCarHardWareBll().GetCarHardWare(macid, 8, lang);
            if (data == null)
                return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(false, XMLAPI.langs(lang, "userMessage5"), 1, "");
            return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(true, XMLAPI.langs(lang, "successQuery"), 0, data.ToJson());
        }
    }
}
