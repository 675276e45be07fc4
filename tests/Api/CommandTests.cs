using System;
using Newtonsoft.Json.Linq;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Repositories;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class CommandTests
    {
        [Fact]
        public void CommandToAnOnlineDeviceIsStored_AndAWrongPasswordIsRefused()
        {
            var mds = Session.SignIn();
            string deviceId;
            var macid = FenceTests.AddDevice(out deviceId);
            // The device's live status (its last heartbeat) is written only by the device gateway:
            // written here directly into its store, GpsStatus in Redis.
            var factory = new Factory();
            factory.CreateGpsStatus().Insert(new GpsStatus { Macid = macid, HeartTime = DateTime.UtcNow });
            factory.GetUnitOfWork().Commit();

            var sent = ApiSite.Json("SendCommands", "mds", mds, "macid", macid, "cmd", "GETHWSTATUS")["data"][0];
            Assert.Equal("SEND_OK", (string)sent["ReturnMsg"]);
            Assert.NotEqual(Guid.Empty, (Guid)sent["CmdNo"]);
            var stored = (JObject)Assert.Single(ApiSite.Json("GetSendCmdList", "mds", mds, "macid", macid)["data"]);
            Assert.Equal("GETHWSTATUS", (string)stored["Describe"]);
            Assert.Equal("Null", (string)stored["IsOK"]);

            var refused = ApiSite.Json("SendCommands", "mds", mds, "macid", macid, "cmd", "RESET", "pwd", "wrong")["data"][0];
            Assert.Equal("PWD_ERROR", (string)refused["ReturnMsg"]);
            Assert.Single(ApiSite.Json("GetSendCmdList", "mds", mds, "macid", macid)["data"]);
        }
    }
}
