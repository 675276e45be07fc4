/*
 * Counts one customer's devices by service expiry and by time since their last heartbeat, and
 * returns the totals in a single GetMacCounrBDto. Devices are selected where SortID equals custid,
 * and status rows are loaded for the same mac ids. Each count is then a separate in-memory pass
 * over those lists, measured against DateTime.UtcNow. The expireDate argument is copied into the
 * result unchanged.
 */
using System.Linq;
using DBAccess.Entity;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GetMacCounrBll
    {
        public GetMacCounrBDto GetMacCounrInfo(int custid, string expireDate)
        {
            int allCount = 0;
            int sevenCount = 0;
            int sixty = 0;
            int expiredCount = 0;
            int OffallCount = 0;
            int three_HourCount = 0;
            int oneCount = 0;
            int threeCount = 0;
            int sevenCount1 = 0;
            IDalFactory dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            IRepositoryFactory repository = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsStatusBll = new GpsStatusBll();
            var gpsUser = dalFactory.CreateGpsUser();
            var moalmeters = gpsUser.Query().Where(row => row.SortID == custid).ToList();
            var macids = moalmeters.Select(c => c.macid).ToArray();
            var gpsSts = gpsStatusBll.LoadOrDefault(macids);
            allCount = moalmeters.Count();
            // A device counts here when its out_time is strictly between now and seven days ahead.
            // A null out_time is replaced by now, which gives a difference of zero, so that device
            // lands in none of the expiry counts.
            var sevenMeters = moalmeters.Where(row => ((row.out_time ?? DateTime.UtcNow) - DateTime.UtcNow).TotalDays > 0 && ((row.out_time ?? DateTime.UtcNow) - DateTime.UtcNow).TotalDays < 7).ToList();
            sevenCount = sevenMeters.Count;
            // Same test with a 60-day window, so every device in the seven-day count is also
            // counted here.
            var sixtyMeters = moalmeters.Where(row => ((row.out_time ?? DateTime.UtcNow) - DateTime.UtcNow).TotalDays > 0 && ((row.out_time ?? DateTime.UtcNow) - DateTime.UtcNow).TotalDays < 60).ToList();
            sixty = sixtyMeters.Count;
            // Expired means out_time is already in the past, so the difference is positive.
            var expiredMeters = moalmeters.Where(row => (DateTime.UtcNow - (row.out_time ?? DateTime.UtcNow)).TotalDays > 0).ToList();
            expiredCount = expiredMeters.Count;
            //离线统计
            var macids1 = moalmeters.Select(c => c.macid).ToList();
            // Only status rows whose Macid belongs to this customer's devices are kept. A missing
            // HeartTime is replaced by now, so that device looks freshly online and falls into no
            // offline count.
            var heartsM = gpsSts.Where(c => macids1.Contains(c.Macid)).Select(row => new
            {
                heart_time = row.HeartTime.HasValue ? row.HeartTime : DateTime.UtcNow
            }).ToList();
            // The offline thresholds are cumulative: a device silent for five days is counted at
            // three hours, one day and three days, but not at seven days.
            var ThreeHHeartsC = heartsM.Where(row => (DateTime.UtcNow - (row.heart_time.Value)).TotalHours >= 3).ToList();
            three_HourCount = ThreeHHeartsC.Count;
            var OneDeartsC = heartsM.Where(row => (DateTime.UtcNow - (row.heart_time.Value)).TotalDays >= 1).ToList();
            oneCount = OneDeartsC.Count;
            var threeHeartsC = heartsM.Where(row => (DateTime.UtcNow - (row.heart_time.Value)).TotalDays >= 3).ToList();
            threeCount = threeHeartsC.Count;
            var sevenHeartsC = heartsM.Where(row => (DateTime.UtcNow - (row.heart_time.Value)).TotalDays >= 7).ToList();
            sevenCount1 = sevenHeartsC.Count;
            // This uses the same seven-day cutoff as sevenCount1, so OffallCount and OFFsevenCount
            // always hold equal values.
            var Heart1Cos = heartsM.Where(row => (DateTime.UtcNow - (row.heart_time.Value)).TotalDays >= 7).ToList();
            OffallCount = Heart1Cos.Count;
            return new GetMacCounrBDto
            {
                allCount = allCount,
                sevenCount = sevenCount,
                sixty = sixty,
                expiredCount = expiredCount,
                expireDate = expireDate,
                OffallCount = OffallCount,
                three_HourCount = three_HourCount,
                oneCount = oneCount,
                threeCount = threeCount,
                OFFsevenCount = sevenCount1
            };
        }
    }
}
