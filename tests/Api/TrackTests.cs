using System;
using Newtonsoft.Json;
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Tracks;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class TrackTests
    {
        [Fact]
        public void RecentTrackKeepsTheTimeWindowAndLbsOnlyWhenAsked()
        {
            var mds = Session.SignIn();
            var mac = DeviceTests.NewMacid();
            var id = DeviceTests.NewDevices(mac, mac + "2").id;
            // The gateway (not rebuilt here) appends each fix to the device's hourly record in the
            // Redis track cache ("Raldatro.Tracks.GpsHistory"), as JSON Routes ended by ';'. The
            // test writes the fixes there, for the device made through the API.
            var now = DateTime.UtcNow;
            var cache = new RedisString("Raldatro.Tracks.GpsHistory");
            Func<int, SignalTypeEnum, long> fix = (seconds, type) =>
            {
                var time = now.AddSeconds(-seconds);
                cache.Append(typeof(GpsHistory).FullName + ":" + new EquipmentKey().GetKey(mac, time),
                    JsonConvert.SerializeObject(new Route { GpsTime = time.GetTime(), Lat = 22.5, Lon = 100 + seconds / 60, Speed = 30, Dir = 90, SType = type, Status = "1" }) + ";");
                return time.GetTime();
            };
            fix(1800, SignalTypeEnum.GPS);
            var gps = fix(120, SignalTypeEnum.GPS);
            var lbs = fix(60, SignalTypeEnum.LBS);
            var from = now.AddMinutes(-10).GetTime().ToString();
            var to = now.AddMinutes(1).GetTime().ToString();

            Assert.Equal("\"102,22.5," + gps + ",30,90,1,0;\"",
                ApiSite.Call("getHistoryMByMUtc", "mds", mds, "macid", mac, "from", from, "to", to, "mapType", ""));
            Assert.Equal("\"102,22.5," + gps + ",30,90,1,0;101,22.5," + lbs + ",30,90,1,16;\"",
                ApiSite.Call("getHistoryMByMUtc", "mds", mds, "userID", id, "from", from, "to", to, "mapType", "", "playLBS", "true"));

            Assert.Contains("var mds = '" + mds + "'", ApiSite.Call("playback", "mds", mds, "custid", "1", "objectid", "1", "lang", "cn", "mapType", "baidu"));
        }
    }
}
