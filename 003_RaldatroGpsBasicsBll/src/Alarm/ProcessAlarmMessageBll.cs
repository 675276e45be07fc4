/*
 * Handles an alarm message by deleting the warning identified by sortId and id through
 * GpsWarningBll and returning that call's result.
 */
using System;
using Raldatro.GpsBasicsBll.Optimization.Alarm;

namespace Raldatro.GpsBasicsBll.Alarm
{
    public class ProcessAlarmMessageBll
    {
        /// <summary>
        /// 根据Id，报警时间，企业Id处理报警消息
        /// </summary>
        /// <param name="id"></param>
        /// <param name="alarmTime"></param>
        /// <param name="sortId"></param>
        /// <returns></returns>
        public bool ProcessAlarmMessageInfo(Guid id, DateTime alarmTime, Guid sortId)

        {
            var gpsWarningBll = new GpsWarningBll();
            // Delete takes sortId first and id second, the reverse of this method's parameter
            // order.
            return gpsWarningBll.Delete(sortId, id);
        }
    }
}
