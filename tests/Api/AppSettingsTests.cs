using System;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class AppSettingsTests
    {
        [Fact]
        public void VersionsAndDeviceTypeAndFuelConfigsAreKeptAndRead()
        {
            var mds = Session.SignIn();
            var s = Guid.NewGuid().ToString("N").Substring(0, 8);
            ApiSite.Call("AddAPPVersionManager", "mds", mds, "data", "{\"AppName\":\"app" + s + "\",\"Platform\":\"android\",\"Version\":\"2.5\",\"DownloadUrl\":\"http://127.0.0.1/a.apk\"}");
            var older = ApiSite.Json("getIsLastAppVersion", "appName", "app" + s, "platform", "android", "version", "2.4")["data"][0];
            Assert.Equal(1, (int)older["isLastest"]);
            Assert.Equal("http://127.0.0.1/a.apk", (string)older["downloadUrl"]);
            Assert.Equal(0, (int)ApiSite.Json("getIsLastAppVersion", "appName", "app" + s, "platform", "android", "version", "2.5")["data"][0]["isLastest"]);

            ApiSite.Call("AddBetteryVConfig", "mds", mds, "macName", "M" + s, "userid", Session.AccountId, "value", "10", "BetteryV", "12.5");
            Assert.Equal(12.5, (double)ApiSite.Json("GetBetteryVConfig", "mds", mds, "macName", "M" + s, "userid", Session.AccountId)["data"][0]["BetteryV"]);
            ApiSite.Call("AddGsmLevelConfig", "mds", mds, "macName", "M" + s, "userid", Session.AccountId, "value", "10", "GsmLevel", "3");
            Assert.Equal(3.0, (double)ApiSite.Json("GetGsmLevelConfig", "mds", mds, "macName", "M" + s, "userid", Session.AccountId)["data"][0]["GsmLevel"]);

            // Fuel tables belong to a device; points come back ordered by value.
            var mac = "6" + DateTime.UtcNow.Ticks.ToString().Substring(5);
            ApiSite.Call("AddDeviceType", "mds", mds, "data", "{\"Id\":\"T" + s + "\"}");
            ApiSite.Call("importIMEI", "mds", mds, "objectID", Session.AccountId, "product_type", "T" + s, "macidsandsims", mac + ",13800000000");
            var device = (string)JArray.Parse(ApiSite.Call("SearchEquipment", "mds", mds, "query", mac, "limit", "10"))[0]["Id"];
            ApiSite.Call("AddFuelConfig", "mds", mds, "fuelType", "main", "userid", device, "value", "10", "fuelOil", "3");
            ApiSite.Call("AddFuelConfig", "mds", mds, "fuelType", "main", "userid", device, "value", "5", "fuelOil", "1");
            var fuel = ApiSite.Json("GetFuelConfig", "mds", mds, "fuelType", "main", "userid", device)["data"];
            Assert.Equal(new[] { 5.0, 10.0 }, new[] { (double)fuel[0]["Value"], (double)fuel[1]["Value"] });

            // an advertisement is added by a signed-in account only, and read by the app without one
            Assert.Equal("403", (string)ApiSite.Json("AdvertisingManageApi", "w", "ADmanage_Add", "ApplyName", "app" + s, "Type", "1")["errorCode"]);
            Assert.Equal("true", (string)ApiSite.Json("AdvertisingManageApi", "mds", mds, "w", "ADmanage_Add", "ApplyName", "app" + s, "Type", "1")["success"]);
            Assert.Equal("app" + s, (string)Assert.Single(ApiSite.Json("AdvertisingManageApi", "w", "ADmanage_ForApp", "ApplyName", "app" + s, "Type", "1")["data"])["ApplyName"]);
        }
    }
}
