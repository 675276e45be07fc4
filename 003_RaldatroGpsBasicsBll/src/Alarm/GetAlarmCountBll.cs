/*
 * Counts one device's stored warnings for each requested classify value. The device id is resolved
 * to its GpsUser, and that user's warning list from GpsWarningBll is narrowed to the requested
 * classifies. A count is then taken for each classify and stored in a dictionary keyed by
 * classify.
 */
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Warn;
using Raldatro.LocationService.Infrastructure;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Alarm {
    /// <summary>
    /// 获取报警数量统计逻辑
    /// </summary>
    public class GetAlarmCountBll {
        /// <summary>
        /// 获取报警数量统计
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="classifys"></param>
        /// <returns></returns>
        public Dictionary<int, int> GetAlarmCount(string macid, int[] classifys) {
            GpsWarningBll wb = new GpsWarningBll();
            Dictionary<int, int> result = new Dictionary<int, int>();

            GpsUserBll gub = new GpsUserBll();
            GpsUser gu = gub.LoadByMacid(macid);

            // This is a deferred query, so the filter runs again for every classify counted below.
            var datas = wb.GetList(gu.Id).Where(c => classifys.Contains(c.Classify));

            for(int i = 0; i < classifys.Length; i++) {
                var num = datas.Where(c => c.Classify == classifys[i]).Count();
                // A classify listed twice adds its count again: for [3, 3] with two matching
                // warnings, the entry becomes 4. A classify with no matches still gets an entry of
                // 0.
                if (!result.ContainsKey(classifys[i])) {
                    result.Add(classifys[i], num);
                }
                else {
                    result[classifys[i]] += num;
                }
            }

            return result;
            
        }
    }
}
