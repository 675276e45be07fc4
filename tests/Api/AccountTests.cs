using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class AccountTests
    {
        static string Register(string loginName)
        {
            var answer = ApiSite.Json("registerCustomer", "mds", Session.SignIn(), "schoolID", Session.AccountId,
                "loginName", loginName, "pwd", "p1", "repwd", "p1", "grade", "8", "name", loginName);
            return answer["success"].ToString() == "True" ? (string)answer["custId"] : (string)answer["errorCode"];
        }

        [Fact]
        public void ActivatingADeviceMovesTheAccountUnderTheDeviceOwner()
        {
            var mac = DeviceTests.NewMacid();
            DeviceTests.NewDevices(mac, mac + "2");
            var tag = Guid.NewGuid().ToString("N").Substring(0, 9);
            string c1 = Register("c" + tag), c2 = Register("d" + tag), c3 = Register("e" + tag);
            // the ancestors of the account that owns a device, from the signed-in account down
            Func<string, string[]> path = macid => ApiSite.Json("GetParentAndPath", "mds", Session.SignIn(), "searchInput", macid)["data"][0]["ParentPath"]
                .Select(id => (string)id).ToArray();

            // the device's password is its activation code
            Assert.Equal("-3", (string)ApiSite.Json("macActivatingsItracker", "login_id", c1, "password", "p1", "reg_pass", "wrong", "macid", mac, "sim", "1")["errorCode"]);
            Assert.Equal("true", (string)ApiSite.Json("macActivatingsItracker", "login_id", c1, "password", "p1", "reg_pass", "123456", "macid", mac, "sim", "1")["success"]);
            Assert.Equal(new[] { Session.AccountId }, path(mac));
            Assert.Equal("true", (string)ApiSite.Json("macActivatingsBridatia", "login_id", c2, "password", "p1", "reg_pass", "123456", "macid", mac + "2", "sim", "1", "fullName", "d")["success"]);
            Assert.Equal(new[] { Session.AccountId }, path(mac + "2"));
            // the device is c1's now, so the account that activates it goes under c1
            Assert.Equal("invalidMacid", ApiSite.Call("macActivatings", "login_id", c3, "password", "p1", "reg_pass", "wrong", "macid", mac));
            Assert.Equal("true", (string)ApiSite.Json("macActivatings", "login_id", c3, "password", "p1", "reg_pass", "123456", "macid", mac)["success"]);
            Assert.Equal(new[] { Session.AccountId, c1 }, path(mac));
        }

        [Fact]
        public void SubAccountIsAddedEditedMovedGivenAPasswordAndDeleted()
        {
            var mds = Session.SignIn();
            var a = "a" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var aId = Register(a);
            var bId = Register("b" + a);
            Assert.Equal("-1", Register(a));

            Assert.Equal("True", ApiSite.Json("modifyEnterprise", "mds", mds, "id", aId, "company", "Firm " + a)["res_state"].ToString());
            Assert.Equal("Firm " + a, (string)ApiSite.Json("getEnterpriseByID", "mds", mds, "id", aId)["data"][0]["company"]);

            Assert.Equal("true", (string)ApiSite.Json("moveCustom", "mds", mds, "custId", aId, "parentId", bId, "schoolId", Session.AccountId)["success"]);
            Assert.Equal("-1", (string)ApiSite.Json("moveCustom", "mds", mds, "custId", bId, "parentId", aId, "schoolId", Session.AccountId)["data"][0]);
            Assert.Equal("3", (string)ApiSite.Json("deleteEnterprise", "mds", mds, "id", bId)["ID"]);

            var pwd = (string)ApiSite.Json("resetCustomerPWD", "mds", mds, "school_id", aId)["pwd"];
            var login = ApiSite.Json("loginSystem", "LoginName", a, "LoginPassword", pwd, "LoginType", "ENTERPRISE");
            Assert.Equal(aId, (string)login["id"]);
            Assert.Equal("8", (string)login["grade"]);
            var edit = ApiSite.Json("modifyEnterprise", "mds", (string)login["mds"], "id", bId, "company", "x");
            Assert.Equal("50019", (string)edit["errorCode"]);
            // nor moves itself under an account above it
            Assert.Equal("50019", (string)ApiSite.Json("moveCustom", "mds", (string)login["mds"], "custId", aId, "parentId", Session.AccountId, "schoolId", aId)["errorCode"]);

            Assert.Equal("1", (string)ApiSite.Json("deleteEnterprise", "mds", mds, "id", aId)["ID"]);
            Assert.Equal("1", (string)ApiSite.Json("deleteEnterprise", "mds", mds, "id", bId)["ID"]);
        }

        [Fact]
        public void AnAccountsSavedPlaceFindsItAsANearbyServiceProvider()
        {
            var a = "s" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var aId = Register(a);
            string deviceId;
            var macid = FenceTests.AddDevice(out deviceId);
            var random = new Random();
            var lat = (20 + random.NextDouble() * 20).ToString("0.000000");
            var lng = (80 + random.NextDouble() * 40).ToString("0.000000");
            Assert.Equal("true", (string)ApiSite.Json("saveUser", "id", aId, "macid", macid, "pwd", "123456", "username", a, "deptname", a,
                "tel", "139", "addrs", "road", "contact", "c", "lat", lat, "lng", lng, "mapType", "")["success"]);
            var found = ApiSite.Json("serviceProviders", "mds", Session.SignIn(), "lat", lat, "lng", lng, "mapType", "")["data"];
            Assert.Equal(aId, (string)found["id"]);
        }

        [Fact]
        public void ACustomerReachesOnlyItsOwnTreeSettingsAndSales()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 9);
            string ownId;
            var own = Session.SignInNew("f" + tag, out ownId);
            var top = Session.AccountId;
            Func<string[], string> code = args => (string)ApiSite.Json(args[0], args.Skip(1).ToArray())["errorCode"];
            Assert.Equal("50019", code(new[] { "GetCustomTreeById", "mds", own, "id", top }));
            Assert.Equal("50019", code(new[] { "SetUserSortAlarmSwitch", "mds", own, "sortid", top, "alarmSwitch", "0" }));
            Assert.Equal("200", code(new[] { "SetUserSortAlarmSwitch", "mds", own, "sortid", ownId, "alarmSwitch", "0" }));
            Assert.Equal("50019", code(new[] { "ModifyNotifyNumberMax", "mds", own, "sortId", top, "telephoneNumber", "139", "type", "telephone" }));
            Assert.Equal("200", code(new[] { "ModifyNotifyNumberMax", "mds", own, "telephoneNumber", "139", "type", "telephone" }));
            Assert.Equal("50019", code(new[] { "SetUserNotifyAlarmInfo", "mds", own, "sortId", top, "type", "telephone", "telephoneNumber", "139", "acceptWarns", "1" }));
            Assert.Equal("50019", code(new[] { "modifyEnterpriseExtend", "mds", own, "id", top, "alarmSound", "0", "type", "alarmSwitch" }));
            Assert.Equal("50019", code(new[] { "getDeviceList", "mds", own, "id", top }));
            Assert.Equal("200", code(new[] { "getDeviceList", "mds", own }));
            Assert.Equal("50019", code(new[] { "FuzzySearchForapp", "mds", own, "custid", top, "param", "9", "mapType", "" }));
            Assert.Equal("50019", code(new[] { "searchMAC", "mds", own, "school_id", top, "imei", "90000", "type", "" }));
            Func<string, JToken> superOf = custid => ApiSite.Json("getSuperContactInfo", "mds", own, "custid", custid)["res_result"];
            Assert.Equal(JTokenType.Null, superOf(top).Type);
            Assert.Equal(top, (string)superOf(ownId)["id"]);

            // a device of its own goes only to an account under it: the seller is the signed-in account, not login_customer
            var mds = Session.SignIn();
            var mac = DeviceTests.NewMacid();
            ApiSite.Call("AddDeviceType", "mds", mds, "data", "{\"Id\":\"F" + tag + "\"}");
            ApiSite.Call("importIMEI", "mds", mds, "objectID", ownId, "product_type", "F" + tag, "macidsandsims", mac + ",13800000000");
            var sale = ApiSite.Json("saleProduct", "mds", own, "login_customer", top, "id", Register("h" + tag), "school_id", ownId, "sim_id", mac);
            Assert.Equal(4, (int)sale["reply"]);
        }
    }
}
