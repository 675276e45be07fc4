using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Repositories;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class DeviceTests
    {
        /// <summary>A device model and two devices of it, imported into the top account; the model and the first device's id.</summary>
        internal static (string type, string id) NewDevices(string mac, string mac2)
        {
            var mds = Session.SignIn();
            var type = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Ok("AddDeviceType", "mds", mds, "data", "{\"Id\":\"" + type + "\"}");
            var imported = ApiSite.Json("importIMEI", "mds", mds, "objectID", Session.AccountId, "product_type", type,
                "macidsandsims", mac + ",13800000000;" + mac2 + ",");
            Assert.Equal(2, (int)imported["num"]);
            return (type, (string)JArray.Parse(ApiSite.Call("SearchEquipment", "mds", mds, "query", mac, "limit", "10"))[0]["Id"]);
        }

        internal static string NewMacid()
        {
            return "9" + ((uint)Guid.NewGuid().GetHashCode()).ToString("D10") + "0";
        }

        static JObject Ok(string method, params string[] nameValues)
        {
            var answer = ApiSite.Json(method, nameValues);
            Assert.True("true" == (string)answer["success"], method + ": " + answer);
            return answer;
        }

        [Fact]
        public void DeviceIsImportedNamedSetMovedAndDeleted()
        {
            var mds = Session.SignIn();
            var mac = NewMacid();
            var mac2 = mac + "2";
            var (type, id) = NewDevices(mac, mac2);
            // sorted by SIM number in ascending order (sortValue 0), the device without one comes first
            var bySim = ApiSite.Json("getProductManage", "mds", mds, "custid", Session.AccountId, "info", mac, "sortKey", "3", "sortValue", "0", "ppage", "10")["rows"];
            Assert.Equal(new[] { mac2, mac }, bySim.Select(row => (string)row["imei"]));

            // a device number that is there already is not imported again
            var again = ApiSite.Json("importIMEI", "mds", mds, "objectID", Session.AccountId, "product_type", type, "macidsandsims", mac + ",1");
            Assert.Equal(0, (int)again["num"]);
            Assert.Equal(mac, (string)again["interance"][0]["sim_id"]);
            // an entry without its SIM part is imported too
            Assert.Equal(1, (int)ApiSite.Json("importIMEI", "mds", mds, "objectID", Session.AccountId, "product_type", type, "macidsandsims", mac + "3")["num"]);
            // a name is saved without a plate, though the other device has no plate either
            Ok("SetGpsUserFullNameAndPlateNumber", "mds", mds, "macid", mac2, "fullName", "second");

            Ok("SetGpsUserFullNameAndPlateNumber", "mds", mds, "macid", mac, "fullName", "car " + mac, "plateNumber", "P" + mac);
            // a plate that another device already has is refused
            Assert.Equal("500", (string)ApiSite.Json("SetGpsUserFullNameAndPlateNumber", "mds", mds, "macid", mac2, "fullName", "b", "plateNumber", "P" + mac)["errorCode"]);
            Assert.Equal("22", (string)Ok("GetIconName", "mds", mds, "macid", mac)["icon"]);
            Ok("SetIconName", "mds", mds, "macid", mac, "objico", "07", "userName", "car " + mac);
            var icon = Ok("GetIconName", "mds", mds, "macid", mac);
            Assert.Equal("07", (string)icon["icon"]);
            var user = Ok("loadUser", "mds", mds, "user_id", id)["data"][0];
            Assert.Equal("car " + mac, (string)user["user_name"]);
            Assert.Equal("P" + mac, (string)user["sex"]);

            var brand = "B" + mac;
            ApiSite.Call("setBrand", "mds", mds, "custid", "0", "bname", brand, "brandType", "2");
            Assert.Contains(Ok("getBrand", "mds", mds)["data"], row => (string)row["bname"] == brand);

            Ok("SetEquipmentConfig", "mds", mds, "macid", mac, "key", "SpeedLimit", "value", "80");
            Assert.Equal("80", (string)Ok("GetEquipmentConfig", "mds", mds, "macid", mac, "keys", "SpeedLimit")["data"][0]["Value"]);

            var sub = "d" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var custId = (string)ApiSite.Json("registerCustomer", "mds", mds, "schoolID", Session.AccountId, "loginName", sub,
                "pwd", "p1", "repwd", "p1", "grade", "8", "name", sub)["custId"];
            Ok("MoveDevice", "mds", mds, "macid", mac, "id", custId);
            Assert.Equal(custId, (string)ApiSite.Json("searchDeviceInfo", "mds", mds, "info", mac, "school_id", Session.AccountId)["relation"].Last["id"]);
            // a move that is refused (the device was moved once) keeps its activation time
            Assert.NotEqual("true", (string)ApiSite.Json("MoveEquipment", "mds", mds, "macid", mac, "id", Session.AccountId)["success"]);
            Assert.False(((string)Ok("GetGpsUserByMacId", "mds", mds, "macid", mac)["data"]["AddTime"]).StartsWith("1970"));
            // unbinding gives the device back to the account above
            Ok("unbundlingDevice", "mds", mds, "macid", mac);
            Assert.Equal(Session.AccountId, (string)ApiSite.Json("searchDeviceInfo", "mds", mds, "info", mac, "school_id", Session.AccountId)["relation"].Last["id"]);

            // activating a device hands it to the customer, from whom it is deleted, with the live
            // status of those that have one (written only by the gateway: here straight into Redis)
            Ok("ActiveAndAddDevice", "mds", mds, "login_id", custId, "Macid", mac2, "FullName", "act");
            Ok("MoveDevice", "mds", mds, "macid", mac, "id", custId);
            var factory = new Factory();
            factory.CreateGpsStatus().Insert(new GpsStatus { Macid = mac, HeartTime = DateTime.UtcNow });
            factory.GetUnitOfWork().Commit();
            Ok("batchDeleteProduct", "mds", mds, "sim_ids", mac2 + "," + mac, "custid", custId, "logn_id", Session.AccountId);
            Assert.Empty(JArray.Parse(ApiSite.Call("SearchEquipment", "mds", mds, "query", mac2, "limit", "10")));
            Assert.Null(new Factory().CreateGpsStatus().Load(mac));
        }

        [Fact]
        public void AGrantIsDeletedOnlyByTheAccountThatGaveIt()
        {
            var mds = Session.SignIn();
            string deviceId;
            var macid = FenceTests.AddDevice(out deviceId);
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            Session.SignInNew("e" + tag, out _);
            var now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            Ok("EmpowerAdd", "mds", mds, "Authorized", "e" + tag, "Macid", macid, "StartTime", now.ToString(), "EndTime", (now + 86400000).ToString(), "FunctionList", "1");
            var grant = (string)((JArray)ApiSite.Json("EmpowerGetList", "mds", mds)["data"]).Single(g => (string)g["Macid"] == macid)["EmpowerId"];
            Assert.Equal("500", (string)ApiSite.Json("EmpowerDelete", "mds", Session.SignInNew("o" + tag, out _), "EmpowerId", grant)["errorCode"]);
            Ok("EmpowerDelete", "mds", mds, "EmpowerId", grant);
        }

        [Fact]
        public void ADevicesTripTrackPicturesFenceAndDatesAreReachedByItsOwnersOnly()
        {
            var mds = Session.SignIn();
            string deviceId;
            var macid = FenceTests.AddDevice(out deviceId);
            string otherId;
            var other = Session.SignInNew("t" + Guid.NewGuid().ToString("N").Substring(0, 8), out otherId);
            var now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
            Func<string[], string> code = args => (string)ApiSite.Json(args[0], args.Skip(1).ToArray())["errorCode"];
            foreach (var session in new[] { other, mds })
            {
                var expected = session == mds ? "200" : "50019";
                Assert.Equal(expected, code(new[] { "GetGpsTracksInfo", "mds", session, "macid", macid, "starTime", DateTime.UtcNow.AddHours(-1).ToString("s"), "endTime", DateTime.UtcNow.ToString("s"), "mapType", "" }));
                Assert.Equal(expected, code(new[] { "GetPictureList", "mds", session, "macid", macid, "Count", "10", "MinTime", now }));
                Assert.Equal(expected, code(new[] { "saveFence", "mds", session, "user_id", deviceId, "reg_Radius", "200", "mapType", "" }));
                Assert.Equal(expected, code(new[] { "switchFence", "mds", session, "user_id", deviceId, "mapType", "1" }));
                Assert.Equal(expected, code(new[] { "BMSStateZD", "mds", session, "macid", macid }));
                Assert.Equal(expected, code(new[] { "GetLightControlDeviceData", "mds", session, "custid", session == mds ? Session.AccountId : otherId, "macid", macid }));
            }
            Assert.Equal("50019", code(new[] { "getStrokeData", "mds", other, "user_id", deviceId }));
            Assert.Equal("50019", code(new[] { "batchFlowLimit", "mds", other, "sim_ids", macid, "flows", "100" }));
            Assert.Equal("50019", code(new[] { "setTime", "mds", other, "macid", macid, "aTime", "2020-01-01", "iTime", "2020-01-01", "platenumber", "p" }));
        }
    }
}
