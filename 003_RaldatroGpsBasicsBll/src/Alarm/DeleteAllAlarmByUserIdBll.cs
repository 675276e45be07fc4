/*
 * Deletes every alarm stored for a user through GpsWarningBll. It returns false for an empty Guid
 * or when an exception is thrown, which is logged.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.LocationService.Infrastructure;
using System;
using Raldatro.GpsModel.Warn;

namespace Raldatro.GpsBasicsBll.Alarm
{
    public class DeleteAllAlarmByUserIdBll
    {
        public bool DeleteAllAlarmByUserId(Guid userId) 
        {
            try
            {
                if (userId == Guid.Empty) return false;
                GpsWarningBll bll = new GpsWarningBll();
                return bll.DeleteAll(userId);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return false;
            }

        }
    }
}
