using System;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Repositories;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class PositionTests
    {
        [Fact]
        public void LivePositionAndStateComeFromTheDeviceStatus()
        {
            var mds = Session.SignIn();
            var mac = DeviceTests.NewMacid();
            var id = DeviceTests.NewDevices(mac, mac + "2").id;
            // The gateway (not rebuilt here) keeps each device's last status in this store: the
            // test writes it there, through 006's Factory, for the device made through the API.
            var now = DateTime.UtcNow;
            var factory = new Factory();
            factory.CreateGpsStatus().Insert(new GpsStatus { Macid = mac, Lat = 22.5, Lon = 113.9, GpsTime = now.AddMinutes(-1), UpdTime = now.AddMinutes(-1), HeartTime = now, Speed = 40, Dir = 90, AccState = true });
            factory.GetUnitOfWork().Commit();

            var rows = ApiSite.Json("GetGpsInfoByMacsUtc", "macids", mac + "," + mac + "2", "mapType", "")["data"][0];
            var moving = rows[0]["macid"].ToString() == mac ? rows[0] : rows[1];
            var silent = rows[0]["macid"].ToString() == mac ? rows[1] : rows[0];
            Assert.Equal(22.5, (double)moving["lat"]);
            Assert.Equal(113.9, (double)moving["lng"]);
            Assert.Equal("2", (string)moving["state"]);
            Assert.Equal("1000", (string)moving["statebit"]);
            // a device that never reported is offline, at no position
            Assert.Equal("0", (string)silent["state"]);
            Assert.Equal(0.0, (double)silent["lat"]);

            // a Chinese-language account gets the Baidu map's coordinates
            var online = ApiSite.Json("getOnlineGpsInfoByIDUtc", "mds", mds, "userIDs", id, "mapType", "BAIDU")["data"][0];
            Assert.InRange((double)online["lat"], 22.501, 22.51);
            Assert.Equal(JTokenType.Null, ApiSite.Json("getOnlineGpsInfoByIDUtc", "mds", mds, "userIDs", Guid.NewGuid().ToString(), "mapType", "")["data"][0].Type);

            Assert.Contains(JArray.Parse(ApiSite.Call("getUserAndGPSInfoUtc", "mds", mds, "school_id", Session.AccountId, "custid", Session.AccountId, "mapType", "")),
                row => (string)row["macid"] == mac && (string)row["state"] == "2");

            var user = ApiSite.Json("loadUser", "mds", mds, "macid", mac)["data"][0];
            Assert.Equal("113.9;22.5", (string)user["jingwei"]);
            // the bluetooth key is not made from the device number
            Assert.DoesNotContain(mac, (string)ApiSite.Json("GetStatuAndDeviceInfo", "mds", mds, "macid", mac)["data"][0]["bleRootKey"]);
        }
    }
}
