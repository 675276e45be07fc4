using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Raldatro.GpsModel.Reports;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.LocationService.Repositories;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class ReportTests
    {
        [Fact]
        public void ReportSumsTheMileageSpeedingAndStopsOfTheAccountsDevices()
        {
            var mds = Session.SignIn();
            string deviceId;
            var macid = FenceTests.AddDevice(out deviceId);
            // Mileage, speeding and stop counts are written only by the device gateway: the current
            // hour stays in the mileage cache (Redis) under the device's hour key. Written here
            // directly into that store.
            var now = DateTime.UtcNow;
            var factory = new Factory();
            factory.CreateGpsMileageCache().Set(new GpsMileage { Id = new EquipmentKey().GetKey(macid, now), Mil = 12.5, OverSpeedCount = 2, StopCount = 3 }, TimeSpan.FromHours(1));
            factory.GetUnitOfWork().Commit();

            var today = now.Date.GetTime().ToString();
            var answer = ApiSite.Json("report", "mds", mds, "enterprise_id", Session.AccountId, "beginTime", today, "endTime", today, "showZeroMil", "false");
            var row = (JObject)Assert.Single(answer["records"], r => (string)r["macid"] == macid);
            Assert.Equal(12.5, (double)row["mil"]);
            Assert.Equal(2, (int)row["chaoSuCounts"]);
            Assert.Equal(3, (int)row["stopCount"]);
            Assert.True(answer["records"].All(r => (double)r["mil"] > 0 || (int)r["chaoSuCounts"] > 0 || (int)r["stopCount"] > 0));
            // the dashboard's monthly mode has a row for each day of the month up to today
            var month = ApiSite.Json("RunIndexWechatMax", "mds", mds, "macid", macid, "time", today, "way", "1")["data"][0];
            Assert.True(month["mil"].Count() >= 28);
            Assert.Equal(12.5, (double)month["mil"].Last["value"]);

            // Hours with no stored fuel record are left out, not failed on.
            Assert.Empty(ApiSite.Json("fuelOil", "mds", mds, "userid", deviceId, "stime", today, "ttime", now.GetTime().ToString())["data"]);
            Assert.Empty(ApiSite.Json("polygonFenceReport", "mds", mds, "userid", deviceId, "beginTime", today, "endTime", today)["data"]);
            Assert.Empty(JArray.Parse(ApiSite.Call("OutSpeedDetail", "mds", mds, "userid", "", "beginTime", today, "endTime", today)));
        }

        [Fact]
        public void PlatformInfoOfTheSignedInAccountIsKeptByAccountAndChanged()
        {
            var mds = Session.SignIn();
            var tag = Guid.NewGuid().ToString("N");
            ApiSite.Json("KBplatformInfoSet", "mds", mds, "OperatorName", "a" + tag, "PlatformUrl", "u", "IpPort", "1");
            ApiSite.Json("KBplatformInfoSet", "mds", mds, "OperatorName", "b" + tag, "PlatformUrl", "u", "IpPort", "2");
            var info = ApiSite.Json("KBplatformInfoGet", "mds", mds)["data"][0];
            Assert.Equal("b" + tag, (string)info["OperatorName"]);
            Assert.Equal("2", (string)info["IpPort"]);
        }

        [Fact]
        public void BatteryCommandIsSentForTheDevicesSignedInOwnerOnly()
        {
            string deviceId;
            var macid = FenceTests.AddDevice(out deviceId);
            Func<string[], JObject> send = session => ApiSite.Json("SupplyBatteryInfo", new[] { "work", "6", "macid", macid, "cmd", "GETHWSTATUS" }.Concat(session).ToArray());
            Assert.Equal("403", (string)send(new string[0])["errorCode"]);
            Assert.Equal("50019", (string)send(new[] { "mds", Session.SignInNew("s" + Guid.NewGuid().ToString("N").Substring(0, 8), out _) })["errorCode"]);
            Assert.Equal("true", (string)send(new[] { "mds", Session.SignIn() })["success"]);
        }
    }
}
