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
        public void UserloginTakesTheRightPasswordAndRefusesAWrongOne()
        {
            var answer = ApiSite.Json("userlogin", "username", Session.LoginName, "password", Session.Password);
            Assert.Equal("true", (string)answer["success"]);
            Assert.Equal("1", (string)answer["data"]["usertype"]);

            answer = ApiSite.Json("userlogin", "username", Session.LoginName, "password", "wrong");
            Assert.Equal("false", (string)answer["success"]);
            Assert.Equal("1", (string)answer["code"]);
        }

        [Fact]
        public void OldAppMethodsTakeTheAccountNameAndPassword()
        {
            Assert.Equal("true", (string)ApiSite.Json("getUserVehicleList", "username", Session.LoginName, "password", Session.Password)["success"]);
        }

        [Fact]
        public void LoginSystemGivesATokenForTheRightPasswordOnly()
        {
            Assert.False(string.IsNullOrEmpty(Session.SignIn()));

            var answer = ApiSite.Json("loginSystem", "LoginName", Session.LoginName, "LoginPassword", "wrong", "LoginType", "ENTERPRISE");
            Assert.Equal("false", (string)answer["success"]);
            Assert.Equal("-2000", (string)answer["grade"]);
        }

        [Fact]
        public void SignOutWithdrawsTheTokenThatEveryCallChecks()
        {
            var mds = (string)ApiSite.Json("loginSystem", "LoginName", Session.LoginName, "LoginPassword", Session.Password, "LoginType", "ENTERPRISE")["mds"];
            Assert.Equal("true", (string)ApiSite.Json("GetSystemNameList", "mds", mds)["success"]);

            Assert.Equal("true", (string)ApiSite.Json("LoginOut", "mds", mds)["success"]);
            var answer = ApiSite.Json("GetSystemNameList", "mds", mds);
            Assert.Equal("false", (string)answer["success"]);
            Assert.Equal("403", (string)answer["errorCode"]);
        }
    }
}
