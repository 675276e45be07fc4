/*
 * Builds the operating statistics for a login from four other business objects. These are expired
 * devices, devices offline within the last three days, activations today, total equipment, and
 * devices with activity in the last 25 minutes.
 */
using Raldatro.GpsBasicsBll.Optimization.EquipmentList;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.RiskControl;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.RiskControl
{
    public class GetOperatingStatisticsBll
    {
        /// <summary>
        /// 获取运营统计
        /// </summary>
        /// <param name="loginId">正在登录的id</param>
        /// <param name="timeZone"></param>
        /// <returns></returns>
        public GetOperatingStatisticsDto GetOperatingStatistics(Guid loginId,double timeZone)
        {
            GetOperatingStatisticsDto gost=new GetOperatingStatisticsDto();
            ExpiredBlockListBll exblBll = new ExpiredBlockListBll();
              // Expired devices are counted with the current UTC time, as a GetTime value, as the
              // cutoff.
              gost.DeviceTotalExpired=(int)exblBll.GetCount(loginId,0, DateTime.UtcNow.GetTime());
            UserEquipmentListBLL ueBll = new UserEquipmentListBLL();

            // The window starts at UTC midnight three days back and ends 25 minutes ago. At 10:00
            // UTC it runs from 00:00 three days earlier to 09:35 today.
            gost.OfflineThreeDayTotal = (int)ueBll.GetCount(loginId, DateTime.UtcNow.Date.AddDays(-3).GetTime(), DateTime.UtcNow.AddMinutes(-25).GetTime());
  
            GpsUserSortBll sortBll = new GpsUserSortBll();
            gost.ActivationToday = (int)sortBll.GetActivationCount(loginId, DateTime.UtcNow);
            gost.EquipmentTotal = (int)sortBll.GetUserSortCount(loginId).EquipmentTotalQuantity;
            long utcnow = DateTime.UtcNow.GetTime();
            // Devices that fall in the 25-minutes-ago to now range are counted as online.
            long long25M = DateTime.UtcNow.AddMinutes(-25).GetTime();
            var onlineFlag=ueBll.GetRangeDesc(loginId, long25M, utcnow);
            gost.OnlineNowTotal = onlineFlag.Count();
            return gost;
        }
    }
}
