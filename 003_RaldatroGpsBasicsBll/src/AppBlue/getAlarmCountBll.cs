/*
 * Counts one device's alarms whose classification is in a given set and returns the count as a
 * JSON success message in the requested language.
 */
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsBasicsBll.UserInfo;
using System.Linq;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    public class getAlarmCountBll
    {
        /// <summary>
        /// 查询报警数量
        /// </summary>
        /// <param name="macid">设备集合</param>
        /// <param name="classify">类型集合</param>
        /// <param name="lang"></param>
        /// <returns></returns>
        public string getAlarmCountByMacid(string macid, string[] classify, string lang)
        {
            GpsWarningBll AlarmBll = new GpsWarningBll();
            GpsUserBll gpsUserBll = new GpsUserBll();

            var gpsUser = gpsUserBll.LoadByMacid(macid);
            // The device is resolved to its user record by macid, and that user's alarms are
            // filtered by comparing Classify as text with the array. For example, classify
            // {"1","3"} keeps alarms with Classify 1 or 3.
            var list = AlarmBll.GetList(gpsUser.Id).Where(c => classify.Contains(c.Classify.ToString())).ToList();
            int AlarmCount = list.Count();

            return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(true, XMLSystem.XMLAPI.langs(lang, "successQuery"), 0, "" + AlarmCount + "");
        }
    }
}
