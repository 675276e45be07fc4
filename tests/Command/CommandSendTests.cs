using System;
using System.Linq;
using Raldatro.EquipmentCommand;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using Xunit;

namespace Raldatro.Tests.Command
{
    public class CommandSendTests
    {
        public CommandSendTests()
        {
            ServiceLocator.Instance.Register<IRepositoryFactory>(() => new Factory());
        }

        private static string AddDevice(MacTypeEnum macType, DateTime? heartTime)
        {
            var macid = "C" + Guid.NewGuid().ToString("N").Substring(0, 14);
            var factory = new Factory();
            factory.CreateGpsUser().Insert(new GpsUser { Id = Guid.NewGuid(), macid = macid });
            factory.CreateGpsEquipment().Insert(new GpsEquipment { Macid = macid, macname = "GT06", mactype = (int)macType });
            if (heartTime.HasValue)
                factory.CreateGpsStatus().Insert(new GpsStatus { Macid = macid, HeartTime = heartTime });
            factory.GetUnitOfWork().Commit();
            return macid;
        }

        [Fact]
        public void SendData_QueuesTheCommandOfAnOnlineDevice()
        {
            var macid = AddDevice(MacTypeEnum.GalnoVoOld, DateTime.UtcNow);

            var result = new CommandSend().SendData(macid, DateTime.UtcNow, CommandTypeEnum.GETHWSTATUS, "");

            Assert.Equal(CmmmandSendResultType.SEND_OK, result.CmmmandSendResult);
            Assert.Equal(macid, result.User.macid);
            var stored = new Factory().CreateEquipmentCmd().Query().Where(row => row.Macid == macid).ToList();
            Assert.Single(stored);
            Assert.Equal(result.CommandId, stored[0].Id);
            Assert.Equal("GETHWSTATUS", stored[0].Describe);
            Assert.Null(stored[0].IsOK);
        }

        [Fact]
        public void SendData_RefusesUnknownDevicesAndUnsupportedCommands_AndMarksSilentDevicesAway()
        {
            var send = new CommandSend();
            Assert.Equal(CmmmandSendResultType.DeviceNot,
                send.SendData("C" + Guid.NewGuid().ToString("N"), DateTime.UtcNow, CommandTypeEnum.GETHWSTATUS, "").CmmmandSendResult);

            var silent = AddDevice(MacTypeEnum.GalnoVoOld, null);
            Assert.Equal(CmmmandSendResultType.USER_LEAVE,
                send.SendData(silent, DateTime.UtcNow, CommandTypeEnum.GETHWSTATUS, "").CmmmandSendResult);
            Assert.Equal(CmmmandSendResultType.Nonsupport,
                send.SendData(silent, DateTime.UtcNow, CommandTypeEnum.NOTHING, "").CmmmandSendResult);
        }
    }
}
