using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class FenceTests
    {
        /// <summary>
        /// Adds a device of a new model (protocol 34, one that 002 builds commands for) under the
        /// signed-in account, through the API (AddDeviceType, importIMEI); returns its macid and its
        /// device (GpsUser) id.
        /// </summary>
        internal static string AddDevice(out string deviceId)
        {
            var mds = Session.SignIn();
            var type = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var macid = "6" + DateTime.UtcNow.Ticks.ToString().Substring(4);
            ApiSite.Json("AddDeviceType", "mds", mds, "data", "{\"Id\":\"" + type + "\",\"MacType\":34}");
            ApiSite.Json("importIMEI", "mds", mds, "objectID", Session.AccountId, "product_type", type, "macidsandsims", macid + ",13800000000");
            deviceId = (string)JArray.Parse(ApiSite.Call("SearchEquipment", "mds", mds, "query", macid, "limit", "10"))[0]["Id"];
            return macid;
        }

        [Fact]
        public void CircularFenceIsSavedListedChangedAndDeleted_AndBindingToAnUnknownRouteIsRefused()
        {
            var mds = Session.SignIn();
            string deviceId;
            var macid = AddDevice(out deviceId);

            Assert.Equal("true", (string)ApiSite.Json("CircularFenceSave", "mds", mds, "MacId", macid, "MapType", "", "FenceName", "home",
                "Lat", "22.5", "Lng", "113.9", "Radius", "300", "Status", "1")["success"]);
            var fence = (JObject)Assert.Single(ApiSite.Json("CircularFenceGetList", "mds", mds, "MacId", macid, "MapType", "")["data"]);
            Assert.Equal("home", (string)fence["FenceName"]);
            Assert.Equal(22.5, (double)fence["Lat"]);
            Assert.Equal(113.9, (double)fence["Lng"]);
            Assert.Equal(300, (int)fence["Radius"]);

            var id = (string)fence["Id"];
            ApiSite.Json("CircularFenceModify", "mds", mds, "Id", id, "MacId", macid, "MapType", "", "FenceName", "yard", "Lat", "22.5", "Lng", "113.9", "Radius", "450", "Status", "1");
            fence = (JObject)Assert.Single(ApiSite.Json("CircularFenceGetList", "mds", mds, "MacId", macid, "MapType", "")["data"]);
            Assert.Equal(450, (int)fence["Radius"]);
            Assert.Equal("yard", (string)fence["FenceName"]);

            ApiSite.Json("CircularFenceDelete", "mds", mds, "Id", id, "MacId", macid);
            Assert.Empty(ApiSite.Json("CircularFenceGetList", "mds", mds, "MacId", macid, "MapType", "")["data"]);

            var binding = ApiSite.Json("GRouteLineBinding", "mds", mds, "sortid", Session.AccountId, "gpsRouteId", Guid.NewGuid().ToString(), "macids", macid);
            Assert.Equal("线路不存在", (string)binding["data"][0]["ErrorMessage"]);
        }

        [Fact]
        public void SavedRoutesAreListedAndSearched_AndTheListedIdOpensBindsAndDeletesTheRoute()
        {
            var mds = Session.SignIn();
            string deviceId;
            var macid = AddDevice(out deviceId);
            var name = "R" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Func<string, JArray> list = param => (JArray)ApiSite.Json("GRouteLineGetList", "mds", mds, "sortid", Session.AccountId, "mapType", "", "param", param)["data"][0]["info"];
            foreach (var suffix in new[] { "north", "south" })
                Assert.Equal("true", (string)ApiSite.Json("GRouteLineSet", "mds", mds, "sortid", Session.AccountId, "xianluName", name + suffix, "xianluType", "1",
                    "mapType", "", "latLons", "[{\"Lat\":22.5,\"Lon\":113.9},{\"Lat\":22.6,\"Lon\":114.0}]")["success"]);

            var mine = list(name);
            Assert.Equal(2, mine.Count);
            Assert.All(mine, route => Assert.NotEqual(Guid.Empty, (Guid)route["Id"]));
            var north = (JObject)Assert.Single(list(name + "north"));
            var id = (string)north["Id"];

            var single = ApiSite.Json("GRouteLineGetSingle", "mds", mds, "gpsRouteId", id, "mapType", "")["data"][0];
            Assert.Equal(name + "north", (string)single["Name"]);
            Assert.Equal(2, single["Data"].Count());
            Assert.Equal(1, (int)ApiSite.Json("GRouteLineBinding", "mds", mds, "sortid", Session.AccountId, "gpsRouteId", id, "macids", macid)["data"][0]["SuccessNumber"]);
            Assert.Equal(id, (string)Assert.Single(ApiSite.Json("GetMacidBingLine", "mds", mds, "macid", macid, "mapType", "")["data"])["Id"]);

            Assert.Equal("true", (string)ApiSite.Json("GRouteLineDelete", "mds", mds, "gpsRouteId", id, "sortid", Session.AccountId)["success"]);
            Assert.Equal(name + "south", (string)Assert.Single(list(name))["Name"]);
        }
    }
}
