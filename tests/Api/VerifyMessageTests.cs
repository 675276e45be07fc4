using System;
using Raldatro.LocationService.Repositories;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class VerifyMessageTests
    {
        [Fact]
        public void CodeIsSentThenCheckedAndAWrongCodeIsRefused()
        {
            var tel = "139" + new Random().Next(10000000, 99999999);
            var sent = ApiSite.Json("SendVerifyMessage", "telNumber", tel, "identifier", "1");
            Assert.Equal("true", (string)sent["success"]);
            Assert.Equal("23", (string)ApiSite.Json("SendVerifyMessage", "telNumber", "12345", "identifier", "1")["errorCode"]);

            // The site keeps the code it sent in the verification store (Redis), read here the same way.
            var code = new Factory().CreateVerifyMessage().Load(tel).MessageCode;
            var wrong = ApiSite.Json("CLBVerifyMessage", "reg_phone", tel, "messageCode", code == "000000" ? "111111" : "000000");
            Assert.Equal("false", (string)wrong["success"]);
            Assert.Equal("true", (string)ApiSite.Json("CLBVerifyMessage", "reg_phone", tel, "messageCode", code)["success"]);
        }
    }
}
