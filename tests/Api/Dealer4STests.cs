using System;
using System.Linq;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class Dealer4STests
    {
        [Fact]
        public void BookingsAndDailyRecordsAreKeptAndBrandsGoToTheDealerTables()
        {
            var mds = Session.SignIn();
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            Func<string, string, string[]> booking = (name, service) => new[] { "mds", mds, "Macid", "m" + tag, "Name", name, "Phone", "139",
                "MotorcycleType", "t", "PlateNumber", "p" + tag, "Service", service, "AppointmentTime", "1700000000" };

            Assert.Equal("BookingSuccess", (string)ApiSite.Json("SaveMaintenance", booking("owner", "oil " + tag))["errorDescribe"]);
            Assert.Contains("oil " + tag, ApiSite.Call("GetServiceOnlineLogs", "mds", mds, "minTime", long.MaxValue.ToString()));
            var noName = ApiSite.Json("SaveMaintenance", booking("", "x"));
            Assert.Equal("Fail", (string)noName["errorDescribe"]);
            Assert.Equal("500", (string)noName["errorCode"]);

            // a daily record of a vehicle is found again in its time range
            Assert.Equal("true", (string)ApiSite.Json("Brand4AddDailyRecord", "mds", mds, "vINNumber", "V" + tag, "Type", "1", "Money", "2", "Remark", "r" + tag, "ListFile", "")["success"]);
            var daily = ApiSite.Json("Brand4DailyDetailed", "mds", mds, "vINNumber", "V" + tag, "type", "1", "beginTime", "2020-01-01", "endTime", "2100-01-01")["data"];
            Assert.Equal("r" + tag, (string)daily.Single()["Remarks"]);

            // brands live in the dealer tables (PostgreSQL): added once, refused by name the second time
            Assert.Equal("[[\"true\",\"0\"]]", ApiSite.Call("setBrand", "mds", mds, "bname", "b" + tag, "brandType", "2", "custid", "0"));
            Assert.Contains("\"b" + tag + "\"", ApiSite.Call("getSelectBrand", "mds", mds));
            Assert.Equal("[[\"false\",\"1\"]]", ApiSite.Call("setBrand", "mds", mds, "bname", "b" + tag, "brandType", "2", "custid", "0"));
        }
    }
}
