using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Raldatro.Tests.Api
{
    /// <summary>The rest that ApiServersMapping registers: one method of each folder.</summary>
    public class MiscJobsTests
    {
        [Fact]
        public void CustomersAndPaymentKeysStayWithTheirAccount()
        {
            var mds = Session.SignIn();
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            ApiSite.Json("KBcustomerInfoAdd", "mds", mds, "CustomerName", "kb" + tag, "IDNumber", "id" + tag, "Tel", "139");
            ApiSite.Json("registerCustomer", "mds", mds, "schoolID", Session.AccountId, "loginName", "k" + tag, "pwd", "p1", "repwd", "p1", "grade", "8", "name", "k" + tag);
            var other = (string)ApiSite.Json("loginSystem", "LoginName", "k" + tag, "LoginPassword", "p1", "LoginType", "ENTERPRISE", "apply", "WEB")["mds"];
            Func<string, JToken> search = who => ApiSite.Json("KBcustomerInfoList", "mds", who, "page", "1", "limit", "10", "searchInput", "kb" + tag)["data"]["rows"];
            Assert.Single(search(mds));
            Assert.Empty(search(other));

            ApiSite.Json("PayAdd", "mds", mds, "PayType", "1", "AppId", "a" + tag, "MerchantsId", "m" + tag, "PayKey", "k" + tag, "PrivateKey", "p" + tag, "Annotation", tag);
            var pay = ApiSite.Json("PayGetList", "mds", mds, "page", "1", "limit", "1000")["data"][0]["rows"].Single(row => (string)row["AppId"] == "a" + tag);
            Assert.Equal("m" + tag, (string)pay["MerchantsId"]);
            Assert.NotEqual("k" + tag, (string)pay["PayKey"]);
            Assert.NotEqual("p" + tag, (string)pay["PrivateKey"]);
        }

        [Fact]
        public void OneMethodOfEachRemainingFolderRuns()
        {
            var mds = Session.SignIn();
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            Func<string, string[], string> error = (method, args) => (string)ApiSite.Json(method, args)["errorCode"];

            // Franchisee: a shop added without sign-in is found near its place; a second one on the same spot is refused
            var random = new Random();
            var lat = (20 + random.NextDouble() * 20).ToString("0.000000");
            var lon = (80 + random.NextDouble() * 40).ToString("0.000000");
            Func<string[]> shop = () => new[] { "franchiseeName", "F" + tag, "franchiseeAddr", "a", "franchiseeType", "1", "language", "zh-cn", "lat", lat, "lon", lon, "linkNumber", "139", "mapType", "GOOGLE" };
            Assert.Equal("200", error("AddFranchisee", shop()));
            Assert.Equal("609", error("AddFranchisee", shop()));
            Assert.Contains(ApiSite.Json("GetFranchisee", "mds", mds, "franchiseeType", "1", "lat", lat, "lon", lon, "mapType", "GOOGLE", "range", "10")["data"], f => (string)f["FranchiseeName"] == "F" + tag);

            // NetworkList (PostgreSQL): a saved outlet is listed for its customer
            var custid = random.Next(100000, int.MaxValue).ToString();
            Assert.Equal("true", ApiSite.Call("saveNetwork", "mds", mds, "custid", custid, "lat", "22.5", "lng", "113.9", "mapType", "GOOGLE", "networkName", "N" + tag, "networkType", "1", "radius", "100"));
            Assert.Equal("N" + tag, (string)ApiSite.Json("getNetwork", "mds", mds, "custid", custid, "mapType", "GOOGLE", "currentPage", "1", "ppage", "10")["rows"].Single()["networkName"]);

            // GpsReservation (PostgreSQL procedure): a booking is listed for its device; no device, no booking
            Assert.Equal("200", error("reservation", new[] { "mds", mds, "macid", "r" + tag, "appointmentTime", "2027-01-02 10:00", "linkman", "lm", "linktel", "139", "serviceType", "1" }));
            Assert.Equal("lm", (string)ApiSite.Json("reservationList", "mds", mds, "macid", "r" + tag)["rows"].Single()["linkman"]);
            Assert.Equal("false", (string)ApiSite.Json("reservation", "mds", mds, "macid", "", "appointmentTime", "2027-01-02")["success"]);

            // Loginlogs: a customer's sign-in is logged
            var custId = (string)ApiSite.Json("registerCustomer", "mds", mds, "schoolID", Session.AccountId, "loginName", "l" + tag, "pwd", "p1", "repwd", "p1", "grade", "8", "name", "l" + tag)["custId"];
            ApiSite.Call("loginSystem", "LoginName", "l" + tag, "LoginPassword", "p1", "LoginType", "ENTERPRISE", "apply", "WEB");
            ApiSite.Call("loginSystem", "LoginName", "l" + tag, "LoginPassword", "p1", "LoginType", "ENTERPRISE", "apply", "WEB");
            var logs = ApiSite.Json("GetLoginlogs", "mds", mds, "enterprise_id", custId, "beginTime", "2020-01-01", "endTime", "2100-01-01")["data"];
            Assert.Equal(2, (int)logs["total"]);
            Assert.Equal("l" + tag, (string)logs["records"][0]["Usernmae"]);

            // CarHardWare: fault codes are looked up one by one
            Assert.Equal(2, ApiSite.Json("GetObdFalueCodeList", "mds", mds, "obdcodes", "1,2")["data"].Count());

            // Teamwork/Pay: no product, no order; an unknown order has no state
            Assert.Equal("500", error("TW_DelayPlaceOrder", new[] { "mds", mds, "ProductId", Guid.NewGuid().ToString(), "PackageId", Guid.NewGuid().ToString(), "TotalFee", "1" }));
            Assert.Equal("500", error("GetShopMallsRechargeState", new[] { "mds", mds, "orderId", Guid.NewGuid().ToString() }));

            // Iot, Itracker, Enjoy, ZDBMS: the code's own answers
            Assert.Equal("50019", error("QueryApi", new[] { "mds", mds, "w", "Nothing" }));
            Assert.Equal("no warn", (string)ApiSite.Json("GetAlarmListITracker", "mds", mds, "minTime", "0")["errorDescribe"]);
            Assert.Equal("521", error("VerifyActivationCodeBRADANEX", new[] { "macid", "r" + tag, "code", "wrong" }));
            Assert.Equal("403", error("BMSStateZD", new[] { "macid", "r" + tag }));
        }
    }
}
