using System;
using System.Text;
using System.Web;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class CareWatchTests
    {
        [Fact]
        public void BabyBoundToAWatchGetsFamilyNumbersWhiteListAndQuietPeriods()
        {
            var mds = Session.SignIn();
            var s = Guid.NewGuid().ToString("N").Substring(0, 8);
            var mac = "8" + DateTime.UtcNow.Ticks.ToString().Substring(5);
            ApiSite.Call("AddDeviceType", "mds", mds, "data", "{\"Id\":\"T" + s + "\"}");
            ApiSite.Call("importIMEI", "mds", mds, "objectID", Session.AccountId, "product_type", "T" + s, "macidsandsims", mac + ",13800000000");

            ApiSite.Call("GetBabyList", "mds", mds);
            // A baby waits unbound until a watch is bound to it; many may wait at once.
            Assert.Equal("true", (string)ApiSite.Json("AddBaby", "mds", mds, "BabyName", "u" + s, "Gender", "Male")["success"]);
            var baby = (string)ApiSite.Json("AddBaby", "mds", mds, "BabyName", "b" + s, "Gender", "Female")["data"][0]["Id"];
            Assert.Equal("-10", (string)ApiSite.Json("BindingMacid", "mds", mds, "Macid", mac, "PassWord", "wrong", "BabyId", baby)["errorCode"]);
            Assert.Equal("true", (string)ApiSite.Json("BindingMacid", "mds", mds, "Macid", mac, "PassWord", "123456", "BabyId", baby)["success"]);
            var list = ApiSite.Json("GetBabyList", "mds", mds)["data"][0];
            Assert.Equal(mac, (string)list["Macid"]);
            Assert.Equal("13800000000", (string)list["SIM"]);
            Assert.Equal(mac, (string)ApiSite.Json("GetBabyInfo", "mds", mds, "BabyId", baby)["data"]["Macid"]);
            var other = Session.SignInNew("w" + s, out _);
            Assert.Equal("50019", (string)ApiSite.Json("GetBabyInfo", "mds", other, "BabyId", baby)["errorCode"]);
            Assert.Equal("50019", (string)ApiSite.Upload("ModifyBabyHead", "FileData", "h.jpg", Encoding.UTF8.GetBytes("x"), "mds", other, "BabyId", baby)["errorCode"]);
            Assert.Equal("50019", (string)ApiSite.Json("ModifyBabyInfo", "mds", other, "BabyId", baby, "BabyName", "x", "Gender", "Male")["errorCode"]);
            Assert.Equal("true", (string)ApiSite.Json("ModifyBabyInfo", "mds", mds, "BabyId", baby, "BabyName", "b" + s, "Gender", "Female")["success"]);
            var head = (string)ApiSite.Upload("ModifyBabyHead", "FileData", "h.jpg", Encoding.UTF8.GetBytes("head " + s), "mds", mds, "BabyId", baby)["data"][0]["Head"];
            var link = HttpUtility.ParseQueryString(new Uri(head).Query);
            Assert.Equal("head " + s, ApiSite.Call(link["method"], "filename", link["filename"], "mds", mds));

            ApiSite.Call("AddFamilyNumber", "mds", mds, "BabyId", baby, "Data", "{\"Name\":\"mum\",\"Tel\":\"13900000001\"}");
            ApiSite.Call("AddWhiteList", "mds", mds, "BabyId", baby, "Data", "{\"Name\":\"dad\",\"Tel\":\"13900000002\"}");
            ApiSite.Call("AddQuietPeriod", "mds", mds, "BabyId", baby, "Data", "{\"BeginTime\":800,\"EndTime\":1130,\"WeekRepeat\":31,\"Onoff\":1}");
            Assert.Equal("13900000001", (string)ApiSite.Json("GetFamilyNumbleList", "mds", mds, "BabyId", baby)["data"][0]["Tel"]);
            Assert.Equal("13900000002", (string)ApiSite.Json("GetWhiteList", "mds", mds, "BabyId", baby)["data"][0]["Tel"]);
            Assert.Equal("50019", (string)ApiSite.Json("GetWhiteList", "mds", other, "BabyId", baby)["errorCode"]);
            Assert.Equal("50019", (string)ApiSite.Json("AddFamilyNumberByMacid", "mds", other, "Macid", mac, "Data", "{\"Name\":\"x\",\"Tel\":\"139\"}")["errorCode"]);
            Assert.Equal(1130, (int)ApiSite.Json("GetQuietTimeList", "mds", mds, "BabyId", baby)["data"][0]["EndTime"]);
        }
    }
}
