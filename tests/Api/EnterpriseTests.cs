using System;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class EnterpriseTests
    {
        [Fact]
        public void VehicleFileIsKeptPerDeviceAndAnEmptyIdIsRefused()
        {
            var mds = Session.SignIn();
            var customer = RiskTests.NewCustomerWithDevices(1);
            var files = ApiSite.Json("GetVehicleFilesByCustid", "mds", mds, "custid", customer.Item1, "ppage", "10")["data"][0];
            Assert.Equal(customer.Item2[0], (string)files["rows"][0]["macid"]);
            var id = (string)files["rows"][0]["Id"];

            Assert.Equal("true", (string)ApiSite.Json("SetVehicleInfoById", "mds", mds, "Id", id, "CarColor", "red", "CarBrand", "BYD", "RegistrationDate", "1600000000")["success"]);
            var info = ApiSite.Json("GetVehicleInfoById", "mds", mds, "Id", id)["data"];
            Assert.Equal("red", (string)info["CarColor"]);
            Assert.Equal(1600000000L, (long)info["RegistrationDate"]);
            Assert.Equal("BYD", (string)ApiSite.Json("GetVehicleFilesByCustid", "mds", mds, "custid", customer.Item1, "ppage", "10")["data"][0]["rows"][0]["CarBrand"]);

            // another customer reads neither the vehicle nor its maintenance
            var other = Session.SignInNew("v" + Guid.NewGuid().ToString("N").Substring(0, 8), out _);
            Assert.Equal("50019", (string)ApiSite.Json("GetVehicleInfoById", "mds", other, "Id", id)["errorCode"]);
            Assert.Equal("50019", (string)ApiSite.Json("GetServiceSetById", "mds", other, "Id", id)["errorCode"]);

            Assert.Equal("500", (string)ApiSite.Json("SetVehicleInfoById", "mds", mds, "Id", Guid.Empty.ToString(), "RegistrationDate", "1")["errorCode"]);
        }
    }
}
