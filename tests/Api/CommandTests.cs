using System;
using System.Linq;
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
            // the parameters a command was sent with are read back for the next one
            ApiSite.Json("SendCommands", "mds", mds, "macid", macid, "cmd", "TIMER", "param", "45");
            Assert.Equal("45", (string)ApiSite.Json("GetBeforeParam", "mds", mds, "macid", macid, "describe", "TIMER")["data"][0]);

            var refused = ApiSite.Json("SendCommands", "mds", mds, "macid", macid, "cmd", "RESET", "pwd", "wrong")["data"][0];
            Assert.Equal("PWD_ERROR", (string)refused["ReturnMsg"]);
            Assert.Equal(2, ApiSite.Json("GetSendCmdList", "mds", mds, "macid", macid)["data"].Count());
        }

        [Fact]
        public void ModelWithTheShippedCommandFileListsItsCommands_AndOneOfThemIsSent()
        {
            var mds = Session.SignIn();
            var type = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var macid = "7" + DateTime.UtcNow.Ticks.ToString().Substring(4);
            ApiSite.Json("AddDeviceType", "mds", mds, "data", "{\"Id\":\"" + type + "\",\"MacType\":34,\"MacTypeId\":\"GT06\"}");

            var web = JObject.Parse(ApiSite.Call("getJsonTreeByUserType", "mds", mds, "appType", "web", "userType", type));
            Assert.Equal(type, (string)web["Id"]);
            var app = (JArray)ApiSite.Json("getJsonTreeByUserType", "mds", mds, "appType", "app", "mactypeId", type)["data"];
            Assert.Equal(web["Commands"].Select(c => (string)c["order"]), app.Select(c => (string)c["order"]));
            var order = (string)app[0]["order"];

            ApiSite.Json("importIMEI", "mds", mds, "objectID", Session.AccountId, "product_type", type, "macidsandsims", macid + ",13800000000");
            var factory = new Factory();
            factory.CreateGpsStatus().Insert(new GpsStatus { Macid = macid, HeartTime = DateTime.UtcNow });
            factory.GetUnitOfWork().Commit();
            Assert.Equal("SEND_OK", (string)ApiSite.Json("SendCommands", "mds", mds, "macid", macid, "cmd", order)["data"][0]["ReturnMsg"]);
            Assert.Equal(order, (string)Assert.Single(ApiSite.Json("GetSendCmdList", "mds", mds, "macid", macid)["data"])["Describe"]);
        }
    }
}
