using Xunit;

namespace Raldatro.Tests.Api
{
    public class SignInTests
    {
        [Fact]
        public void UnknownMethodGetsTheFailAnswer()
        {
            var answer = ApiSite.Json("noSuchMethod");
            Assert.Equal("false", (string)answer["success"]);
            Assert.Equal("500", (string)answer["errorCode"]);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            var answer = ApiSite.Json("userlogin", "username", "nobody", "password", "wrong");
            Assert.Equal("false", (string)answer["success"]);
            Assert.Equal("1", (string)answer["code"]);
        }
    }
}
