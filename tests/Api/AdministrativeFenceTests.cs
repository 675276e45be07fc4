using System.Linq;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class AdministrativeFenceTests
    {
        [Fact]
        public void SeededProvinceAndCityAreListed_ADeviceIsBoundToTheCity_AndAnUnknownFormatIsRefused()
        {
            var mds = Session.SignIn();
            var provinces = ApiSite.Json("GetProvinceList", "mds", mds, "level", "0")["data"];
            Assert.Contains(provinces, p => (string)p["Name"] == "广东省" && (string)p["Code"] == "440000");
            var cities = ApiSite.Json("GetCityList", "mds", mds, "level", "1", "ParentCode", "440000")["data"];
            Assert.Equal(new[] { "440100", "440300" }, cities.Select(c => (string)c["Code"]).OrderBy(c => c));

            string deviceId;
            var macid = FenceTests.AddDevice(out deviceId);
            Assert.Equal("true", (string)ApiSite.Json("BindingEquipment", "mds", mds, "ids", macid, "level", "1", "code", "440100")["success"]);
            Assert.Equal("广东省-广州市", (string)ApiSite.Json("IsBindingEquipment", "mds", mds, "user_id", deviceId)["data"][0]);

            Assert.Equal("无此格式", (string)ApiSite.Json("GetProvinceAllList", "dataFormats", "csv")["errorDescribe"]);
        }
    }
}
