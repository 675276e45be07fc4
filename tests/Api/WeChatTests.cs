using System;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class WeChatTests
    {
        [Fact]
        public void OfficialAccountBindsAnAccountAndItsDevicesAreFoundByOpenId()
        {
            var mds = Session.SignIn();
            var s = Guid.NewGuid().ToString("N").Substring(0, 8);
            var id = (string)ApiSite.Json("registerCustomer", "mds", mds, "schoolID", Session.AccountId, "loginName", "x" + s, "pwd", "p1", "repwd", "p1", "grade", "8", "name", "x" + s)["custId"];
            var mac = "7" + DateTime.UtcNow.Ticks.ToString().Substring(5);
            ApiSite.Call("AddDeviceType", "mds", mds, "data", "{\"Id\":\"T" + s + "\"}");
            ApiSite.Call("importIMEI", "mds", mds, "objectID", id, "product_type", "T" + s, "macidsandsims", mac + ",13800000000");

            ApiSite.Call("AddWeiXinTokenInfo", "mds", mds, "data", "{\"Id\":\"wx" + s + "\",\"AppSecret\":\"sec\",\"Token\":\"tok\",\"Mch_id\":\"m1\",\"UserId\":\"" + id + "\"}");
            Assert.Equal("x" + s, (string)ApiSite.Json("GetWeiXinTokenInfo", "mds", mds, "id", "wx" + s)["data"][0]["UserName"]);

            Assert.Equal("PasswordError", (string)ApiSite.Json("BindingWeiXingAndAccount", "appid", "wx" + s, "openid", "o" + s, "username", "x" + s, "password", "bad")["errorDescribe"]);
            Assert.Equal("true", (string)ApiSite.Json("BindingWeiXingAndAccount", "appid", "wx" + s, "openid", "o" + s, "username", "x" + s, "password", "p1")["success"]);
            Assert.Equal(mac, (string)ApiSite.Json("GetEquipmentInfoByOpenId", "mds", mds, "openid", "o" + s)["data"][0]["Macid"]);
            var unbound = ApiSite.Json("GetEquipmentInfoByOpenId", "mds", mds, "openid", "none" + s);
            Assert.Equal("true", (string)unbound["success"]);
            Assert.Empty(unbound["data"]);

            ApiSite.Call("SetPushApplicationTemPlate", "mds", mds, "data", "{\"Appid\":\"wx" + s + "\",\"Template\":1,\"ModelId\":\"tm1\"}");
            Assert.Equal("tm1", (string)ApiSite.Json("GetPushApplicationTemPlate", "mds", mds, "id", "wx" + s)["data"][0]["ModelId"]);
        }
    }
}
