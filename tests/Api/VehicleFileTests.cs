using System;
using System.Linq;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class VehicleFileTests
    {
        [Fact]
        public void QrCodesAreIssuedAndAMoveCarMessageReachesTheirOwner()
        {
            var mds = Session.SignIn();
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var owner = "q" + tag;
            var ownerId = (string)ApiSite.Json("registerCustomer", "mds", mds, "schoolID", Session.AccountId,
                "loginName", owner, "pwd", "p1", "repwd", "p1", "grade", "8", "name", owner)["custId"];

            Assert.Equal("true", (string)ApiSite.Json("AddQRcodeType", "mds", mds, "data", "{\"Id\":\"Q" + tag + "\",\"GiftAmount\":5}")["success"]);
            Assert.Equal("500", (string)ApiSite.Json("AddQRcodeType", "mds", mds, "data", "{\"Id\":\"Q" + tag + "\"}")["errorCode"]);
            Assert.Equal("true", (string)ApiSite.Json("AddQRCode", "mds", mds, "qrCodeNumber", "2", "sortId", ownerId, "QRcodeType", "Q" + tag, "time", DateTime.UtcNow.ToString("yyyy-MM-dd"))["success"]);
            var codes = ApiSite.Json("GetQRCodeInfoList", "mds", mds, "custid", ownerId, "school_id", ownerId);
            Assert.Equal(2, (int)codes["total"]);
            Assert.All(codes["rows"], row => Assert.Equal("Q" + tag, (string)row["QRCodeType"]));

            // a passer-by scans the code: the message goes to its owner, a second one within the minute is refused
            var qrCodeId = (string)codes["rows"][0]["Id"];
            Assert.Equal("true", (string)ApiSite.Json("CLBSendMessage", "qrCodeId", qrCodeId, "linkTel", "139", "content", "move " + tag)["success"]);
            Assert.Equal("36", (string)ApiSite.Json("CLBSendMessage", "qrCodeId", qrCodeId, "linkTel", "139", "content", "again")["errorCode"]);
            var ownerMds = (string)ApiSite.Json("loginSystem", "LoginName", owner, "LoginPassword", "p1", "LoginType", "ENTERPRISE", "apply", "WEB")["mds"];
            var messages = ApiSite.Json("getMoveCarMessage", "mds", ownerMds)["data"];
            Assert.Equal("move " + tag, (string)messages.Single()["messageContent"]);
        }
    }
}
