/*
 * Lists the devices under a company sort id together with their live status. HandleRequest takes
 * the id from the request or the session and checks that the session may use that company. It then
 * collects the macids of the company's users, loads their status rows and hands both lists to
 * FormatJson. FormatJson joins them by macid, derives an offline flag, adds protection state and
 * sorts the result by block date.
 */
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.Application.Api
{
    [VerifyAttribute.VerifyAuth(true)]
    public class getDeviceList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getDeviceList; }
        }
        protected override object HandleRequest()
        {
            // An empty or missing id falls back to the session's own id; a non-empty id that is
            // not a Guid makes Guid.Parse throw.
            Guid sortid = string.IsNullOrEmpty(GetParameters("id")) ? LogingSession.id : Guid.Parse(GetParameters("id"));
            if (new GpsBasicsBll.Authe.BusinessVerification().IsUseCompany(LogingSession, sortid) == GpsBasicsBll.Authe.VerificationEnum.NoPower)
                return Response.Fail(lang("loginCk"), 50019);
            var userList = new GpsUserBll().GetUserListBySortid(sortid);
            var macids = new List<string>();
            foreach (var u in userList)
            {
                macids.Add(u.macid);
            }
            var StatusBll = new GpsStatusBll();
            var statList = StatusBll.LoadOrDefault(macids.ToArray());
            var retList = FormatJson(statList.ToList(), userList);
            return new FormatOutput.Data.OutputRow(true, 200, "", retList);
        }

        /// <summary>
        /// Builds one output row per matching status and user pair, reading the offline threshold
        /// from the system XML configuration on each call.
        /// </summary>
        private List<getDeviceListMinDto> FormatJson(List<Raldatro.GpsModel.States.GpsStatus> statList, List<Raldatro.GpsModel.GpsUser> userList)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var Gpsin = new GpsUserServerConfigBll();
            List<getDeviceListMinDto> ret = new List<getDeviceListMinDto>();
            // OFF_LINE_TIME is compared with a heartbeat age counted in minutes; int.Parse throws
            // if the setting is absent or not numeric.
            var onlineTime = int.Parse(XMLSystem.XMLAPI.confings("OFF_LINE_TIME"));
            // This is an inner join. A status row without a user of the same macid, or a user
            // without a status row, yields no output, and a macid appearing several times yields
            // one row per pair.
            foreach (var item in (from row in statList
                                  join row1 in userList
                                  on row.Macid equals row1.macid
                                  select new { row, row1 }).ToList())
            {
                var row = item.row;
                var row1 = item.row1;
                long HbInpect = 0;
                if (row.HeartTime.HasValue)
                {
                    // Ticks are 100 ns, so dividing by 10, 1000, 1000 and 60 gives whole minutes.
                    // For example, a heartbeat 90 minutes old is 54,000,000,000 ticks, which gives
                    // 90.
                    HbInpect = (DateTime.UtcNow.Ticks - row.HeartTime.Value.Ticks) / 10 / 1000 / 1000 / 60;
                }
                else
                {
                    // Without a heartbeat the value becomes a raw tick count, far above any minute
                    // threshold, so the device falls into the past-threshold branch below.
                    HbInpect = DateTime.UtcNow.AddDays(-10).Ticks;
                }
                long UpdInpect = 0;
                if (row.UpdTime.HasValue)
                {
                    UpdInpect = (DateTime.UtcNow.Ticks - row.UpdTime.Value.Ticks) / 10 / 1000 / 1000 / 60;
                }
                else
                {
                    UpdInpect = DateTime.UtcNow.AddDays(-10).Ticks;
                }

                string IsOffLine = "0";
                // A heartbeat older than the threshold gives "0"; a fresh one gives "2" or "1"
                // below.
                if (HbInpect > onlineTime) IsOffLine = "0";
                else
                {
                    IsOffLine = "2";
                    // "1" when speed is below 5 or the last update is over 5 minutes old. A null
                    // speed compares false, so a null speed with a 2-minute-old update stays "2".
                    if ((row.Speed < 5) || (UpdInpect > 5)) IsOffLine = "1";
                }
                var ts = Extend.GetTime(DateTime.UtcNow);
                // A missing Protec gets a default Protection so ProtectionSwitch can be read
                // below: null gives "0", otherwise the switch is converted to an int string.
                var dg = Gpsin.LoadOrAdd(row1.macid);
                if (dg.Protec == null)
                {
                    dg.Protec = new Raldatro.GpsModel.States.Protection();
                }
                // Plate number and full name each fall back to the other when null or blank.
                // blockdate takes the earlier of blockdate and out_time, and missing update or GPS
                // times are sent as 1970-01-01.
                ret.Add(new getDeviceListMinDto()
                {
                    objectid = row1.Id.ToString(),
                    platenumber = (row1.platenumber != null && !string.IsNullOrEmpty(row1.platenumber.Trim())) ? row1.platenumber : row1.fullName,
                    fullName = (row1.fullName != null && !string.IsNullOrEmpty(row1.fullName.Trim())) ? row1.fullName : row1.platenumber,
                    macid = row.Macid,
                    blockdate = row1.blockdate < row1.out_time ? row1.blockdate : row1.out_time,

                    offline = IsOffLine,
                    speed = row.Speed == null ? "0" : row.Speed.ToString(),
                    updtime = row.UpdTime == null ? Extend.GetTime(DateTime.Parse("1970-01-01")) : Extend.GetTime(row.UpdTime.Value),
                    defenceStatus = dg.Protec.ProtectionSwitch == null ? "0" : Convert.ToInt32(dg.Protec.ProtectionSwitch).ToString(),
                    gpstime = row.GpsTime == null ? Extend.GetTime(DateTime.Parse("1970-01-01")) : Extend.GetTime(row.GpsTime.Value),
                    sim = string.IsNullOrEmpty(row1.sim) ? "" : row1.sim,
                    server_time = ts
                });
            }
            // Rows are returned in ascending blockdate order.
            return ret.OrderBy(o => o.blockdate).ToList();
        }
    }
}
