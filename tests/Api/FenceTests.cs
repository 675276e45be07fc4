using System;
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
    }
}
