using System;
using System.Linq;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class SimTests
    {
        [Fact]
        public void SimCardsAreImportedUnderTheirSupplier()
        {
            var mds = Session.SignIn();
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.Equal("true", (string)ApiSite.Json("InsertSupplier", "mds", mds, "data", "{\"SuppplierName\":\"s" + tag + "\",\"GatewayPort\":\"7000\",\"SupplierType\":\"1\"}")["success"]);
            Assert.Equal("500", (string)ApiSite.Json("InsertSupplier", "mds", mds, "data", "{\"SuppplierName\":\"x" + tag + "\",\"GatewayPort\":\"abc\"}")["errorCode"]);
            var suppliers = ApiSite.Json("GetSupplierList", "mds", mds)["data"];
            var supplier = suppliers.Single(s => (string)s["SuppplierName"] == "s" + tag);
            Assert.Equal("7000", (string)supplier["GatewayPort"]);
            Assert.DoesNotContain(suppliers, s => (string)s["SuppplierName"] == "x" + tag);

            var iccid = "8986" + tag;
            Func<string[]> import = () => new[] { "mds", mds, "sortId", Session.AccountId, "data", iccid + ",1440" + tag, "packageType", "p",
                "supplierId", (string)supplier["Id"], "activaTionCardDate", "2026-01-01", "lastActivationDate", "2026-02-01", "simType", "0", "message", "true", "initalFace", "10" };
            Assert.Equal(1, (int)ApiSite.Json("InsertSIM", import())["num"]);
            Assert.Equal(iccid, (string)ApiSite.Json("InsertSIM", import())["interance"][0]["ICCID"]);

            var row = ApiSite.Json("GetSIMList", "mds", mds, "custid", Session.AccountId, "info", iccid)["rows"].Single();
            Assert.Equal("s" + tag, (string)row["SupplierName"]);
            Assert.Equal("1440" + tag, (string)row["SimCard"]);
            Assert.Equal("10.00", (string)row["InitalFace"]);

            // a China Mobile supplier's cards are refreshed from its platform (whose account must be
            // a number); once the supplier is changed to China Unicom they are left as they are
            Func<string, string> supplierData = type => "{\"Id\":\"" + (string)supplier["Id"] + "\",\"SuppplierName\":\"s" + tag + "\",\"GatewayPort\":\"7000\",\"Account\":\"a\",\"SupplierType\":\"" + type + "\"}";
            Assert.Equal("true", (string)ApiSite.Json("ModifySupplier", "mds", mds, "data", supplierData("0"))["success"]);
            Assert.NotEqual("", (string)ApiSite.Json("RefreshSIM", "mds", mds, "custid", Session.AccountId)["data"][0]);
            Assert.Equal("true", (string)ApiSite.Json("ModifySupplier", "mds", mds, "data", supplierData("1"))["success"]);
            Assert.Equal("", (string)ApiSite.Json("RefreshSIM", "mds", mds, "custid", Session.AccountId)["data"][0]);
        }
    }
}
