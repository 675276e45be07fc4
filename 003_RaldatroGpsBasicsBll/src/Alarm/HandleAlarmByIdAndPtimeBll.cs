/*
 * Deletes one alarm by its id. It first resolves the owning user from the device macid, because
 * the warning store deletes by user and warning id. Invalid arguments give false, and so does any
 * exception, which is logged.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsBasicsBll.Optimization.Alarm;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using Raldatro.GpsModel.Warn;

namespace Raldatro.GpsBasicsBll.Alarm
{
    public class HandleAlarmByIdAndPtimeBll
    {
        public bool DeleteBypTime(Guid warnId, DateTime pTime, string macid) 
        {
            try
            {
                //判断参数是否有效

                if (warnId == Guid.Empty || String.IsNullOrEmpty(macid)) return false;

                GpsUserBll gpsBll = new GpsUserBll();
                // If no user is found for the macid, reading gpsUser.Id throws; the catch below
                // logs it and returns false.
                GpsUser gpsUser = gpsBll.LoadByMacid(macid);
                GpsWarningBll WarnBll = new GpsWarningBll();
                return WarnBll.Delete(gpsUser.Id, warnId);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return false;
            }

        }
    }
}
