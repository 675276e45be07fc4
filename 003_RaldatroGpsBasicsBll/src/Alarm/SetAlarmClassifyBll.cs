/*
 * Deletes a device's warnings of one classify whose PTime falls between two dates, and reports the
 * outcome as a bool. The device is resolved to its GpsUser, and matching warnings are read from
 * GpsWarningBll and deleted one by one. Any exception is logged and turned into false.
 */
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Warn;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Alarm {
    /// <summary>
    /// 设置报警类型操作类
    /// </summary>
    public class SetAlarmClassifyBll {
        /// <summary>
        /// 删除指定类型及时间段内的报警
        /// </summary>
        /// <param name="macid"></param>
        /// <param name="classify"></param>
        /// <param name="starTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public bool SetAlarmClassify(string macid, int classify, DateTime starTime, DateTime endTime) {
            try {
                bool falg = false;

                GpsUserBll gub = new GpsUserBll();
                GpsUser gu = gub.LoadByMacid(macid);
                // An unknown device returns false without touching any warnings.
                if (gu == null) return false;

                GpsWarningBll gwb = new GpsWarningBll();
                // Both bounds are exclusive, so a warning exactly at starTime or endTime is kept.
                var warnings = gwb.GetList(gu.Id).Where(c => c.Classify == classify
                && c.PTime.GetDateTime() > starTime && c.PTime.GetDateTime() < endTime).ToList();

                foreach(var warn in warnings) {
                    // falg keeps only the last Delete result: true, true, false gives false, and
                    // no matches also gives false.
                    falg = gwb.Delete(gu.Id, warn.Id);
                }

                return falg;
            }
            catch (Exception e) {
                Logger.Error(e.Message, e);
                return false;
            }
        }
    }
}
