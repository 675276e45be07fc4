using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand;
using Raldatro.EquipmentCommand.Data;
using Xunit;

namespace Raldatro.Tests.EquipmentCommand
{
    public class CommandFactoryTests
    {
        private static ResultData Create(MacTypeEnum mac, CommandTypeEnum cmd, string macid, string param, string macName = null)
        {
            ResultData result;
            Assert.True(new CommandFactory().TryCreateCommand(new ParamData
            {
                Macid = macid, MacType = mac, CommandType = cmd, Param = new StringData { Data = param },
                ExtendString = macName == null ? null : new Dictionary<string, string> { { "MacName", macName } }
            }, out result));
            return result;
        }

        [Fact]
        public void Jt808_FramesEscapesAndXorChecks()
        {
            // TP_SET "1,2,3,7E7D": message 0x8F31, body 01 02 03 7E 7D, phone 013800138000 in BCD.
            var r = Create(MacTypeEnum.BSJJT808, CommandTypeEnum.TP_SET, "13800138000", "1,2,3,7E7D");
            byte[] p = r.CmdData;
            byte hi = p[11], lo = p[12];
            // XOR of the fixed header and body bytes is 0x12; the serial bytes are XORed in.
            byte ck = (byte)(0x12 ^ hi ^ lo);
            Assert.Equal(new byte[] { 0x7E, 0x8F, 0x31, 0x00, 0x05, 0x01, 0x38, 0x00, 0x13, 0x80, 0x00, hi, lo,
                0x01, 0x02, 0x03, 0x7D, 0x02, 0x7D, 0x01, ck, 0x7E }, p);
            Assert.Equal("13800138000", r.Macid);
            Assert.Equal(CommandTypeEnum.TP_SET, r.CommandType);
        }

        [Fact]
        public void Gt06_FramesTextWithCrcItu()
        {
            // GETHWSTATUS sends "OBDDG#" as an 0x80 command with server flag 1 and serial 1.
            var r = Create(MacTypeEnum.GalnoVoOld, CommandTypeEnum.GETHWSTATUS, "123456789012345", "");
            Assert.Equal(new byte[] { 0x78, 0x78, 0x10, 0x80, 0x0A, 0x00, 0x00, 0x00, 0x01,
                0x4F, 0x42, 0x44, 0x44, 0x47, 0x23, 0x00, 0x01, 0x15, 0x89, 0x0D, 0x0A }, r.CmdData);
        }

        [Fact]
        public void BrisaRen_WrapsIdCodeAndDataInParentheses()
        {
            var r = Create(MacTypeEnum.BrisaRen, CommandTypeEnum.PASSTHROUGH_S, "123456789012", "ABC");
            Assert.Equal("(123456789012TC00ABC)", System.Text.Encoding.ASCII.GetString(r.CmdData));
            Assert.Equal(new byte[] { 0xCC, 0x00 }, r.RespondCode);
        }

        [Fact]
        public void FullLengthDeviceIdsAreFramed()
        {
            // GalteTix keeps the last 8 digits of a 12-digit address; MKT pads a 15-digit IMEI with a leading 0.
            Assert.Equal(new byte[] { 0x38, 0xCE, 0xDA, 0x0C }, Create(MacTypeEnum.GalteTix, CommandTypeEnum.RESET, "123456789012", "").CmdData.Skip(5).Take(4));
            Assert.Equal(new byte[] { 0x01, 0x23, 0x45, 0x67, 0x89, 0x01, 0x23, 0x45 }, Create(MacTypeEnum.MKT, CommandTypeEnum.GETVERSION, "123456789012345", "").CmdData.Skip(1).Take(8));
        }

        [Fact]
        public void CommandsSendTheirOwnParameters()
        {
            Assert.EndsWith("DEFENCE,OFF#", Encoding.ASCII.GetString(Create(MacTypeEnum.GalnoVoOld2, CommandTypeEnum.FORMODE, "123456789012345", "0").CmdData));
            Assert.Contains("WAKEUP,0705,1830#", Encoding.ASCII.GetString(Create(MacTypeEnum.GalnoVoOld2, CommandTypeEnum.ALARMCLOCKNEW, "123456789012345", "7:5,18:30").CmdData));
            Assert.EndsWith("2330.0000S4630.0000W)", Encoding.ASCII.GetString(Create(MacTypeEnum.BrisaRen, CommandTypeEnum.SATNAV, "123456789012", "-23.5,-46.5").CmdData));
            Assert.Equal("IP#1.2.3.4#8080#", Encoding.ASCII.GetString(Create(MacTypeEnum.AlteNog, CommandTypeEnum.CHANGEIP, "1234567890", "1.2.3.4,8080", "YF-K8").CmdData));
        }

        [Fact]
        public void CommandsUseTheirOwnTerminatorReplyCodeAndFlagWord()
        {
            Assert.Equal("SOS,D,123#", Encoding.ASCII.GetString(Create(MacTypeEnum.AlteNog, CommandTypeEnum.SOSDEL, "1234567890", "123", "AK6").CmdData));
            Assert.Equal("SOS,D,123#", Encoding.ASCII.GetString(Create(MacTypeEnum.AlteNog, CommandTypeEnum.SOSDEL, "1234567890", "123").CmdData));
            Assert.Equal(new byte[] { 0x81, 0x03 }, Create(MacTypeEnum.BSJJT808, CommandTypeEnum.SUPERMODE, "13800138000", "300").RespondCode);
            // Body starts after 0x7E, id, props, 6 BCD phone bytes and the serial.
            Assert.Equal(new byte[] { 0x08, 0x00 }, Create(MacTypeEnum.BSJJT808, CommandTypeEnum.OPENTRUNK, "13800138000", "").CmdData.Skip(13).Take(2));
            var r = Create(MacTypeEnum.XY_075_SG, CommandTypeEnum.OPENRELAY, "123456789012", "");
            Assert.Equal(0x23, r.CmdData[1]);
            Assert.Equal(new byte[] { 0xa3 }, r.RespondCode);
            // ZW data sits just before the XOR byte and the closing 0x0D.
            byte[] z = Create(MacTypeEnum.XY_069_ZW, CommandTypeEnum.TIMERNEW, "12345678", "600").CmdData;
            Assert.Equal(new byte[] { 88, 2 }, z.Skip(z.Length - 4).Take(2));
        }

        [Theory]
        [InlineData(MacTypeEnum.BrisaRen, CommandTypeEnum.TP_SET)]
        [InlineData(MacTypeEnum.Default, CommandTypeEnum.PASSTHROUGH)]
        public void UnknownCommandOrModel_ReturnsFalse(MacTypeEnum mac, CommandTypeEnum cmd)
        {
            ResultData result;
            Assert.False(new CommandFactory().TryCreateCommand(
                new ParamData { Macid = "1", MacType = mac, CommandType = cmd, Param = new StringData { Data = "0,41" } }, out result));
            Assert.Null(result);
        }
    }
}
