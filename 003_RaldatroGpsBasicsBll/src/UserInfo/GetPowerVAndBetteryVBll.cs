/*
 * Reports a device's battery and power voltages, the minutes since its user record was added, and
 * a remaining-life percentage. The user is read by macid and the device status through
 * GpsStatusBll. Any exception, including a missing user or status, is logged and null is returned.
 */
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Log;
using System;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GetPowerVAndBetteryVBll
    {
        public GetPowerVAndBetteryVDto GetPowerVAndBetteryV(string macid)
        {
            try
            {

                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var gpsUserRepositoryFactory = repositoryFactory.CreateGpsUser();


                GpsUser gpsUser = gpsUserRepositoryFactory.Query().FirstOrDefault(c => c.macid == macid);
                GpsStatusBll bllgpsstatus = new GpsStatusBll();
                GpsStatus gpsstatus = bllgpsstatus.LoadOrDefault(macid);

                var result = new GetPowerVAndBetteryVDto();
                // Missing voltage readings are reported as 0.
                result.Bettery = gpsstatus.BetteryV.HasValue ? gpsstatus.BetteryV.Value : 0;
                result.PowerV = gpsstatus.PowerV.HasValue ? gpsstatus.PowerV.Value : 0;
                // When AddTime falls on the Unix epoch date, ServiceTime is -10000 and RemnantLife
                // is "100". Otherwise ServiceTime is the minutes from AddTime to UtcNow.
                result.ServiceTime = gpsUser.AddTime.Date == (new DateTime(1970, 1, 1)) ? -10000 : (DateTime.UtcNow.Subtract(gpsUser.AddTime)).TotalMinutes;
                result.RemnantLife = gpsUser.AddTime.Date == (new DateTime(1970, 1, 1)) ? "100" : GetRemnantLife(gpsUser.AddTime).ToString("0.##");
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
                return null;
            }

        }

        /// <summary>
        /// The first 30 days after addTime count as unused and give 100. After that, life falls
        /// linearly to 0 over lifecycle minutes. Example: 60 days after addTime, useing is 43200
        /// minutes, so (777600 - 43200) / 777600 * 100 ≈ 94.44, formatted as "94.44".
        /// </summary>
        private Double GetRemnantLife(DateTime addTime)
        {
            Double rule = 100;

            int lifecycle = 777600;
            DateTime now = DateTime.UtcNow;
            int Surplus = 30;
            double useing = now.Subtract(addTime.AddDays(Surplus)).TotalMinutes;
            if (useing <= 0)
            {
                rule = 100;
                return rule;
            }

            rule = lifecycle - (useing) > 0 ? (lifecycle - (useing)) / lifecycle * 100 : 0;

            return rule;
        }

    }
}
