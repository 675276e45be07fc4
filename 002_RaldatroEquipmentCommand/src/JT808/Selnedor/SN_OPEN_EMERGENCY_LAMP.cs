/*
 * Builds a 0x8500 frame with bytes 0x40 0x00 for every device, setting one bit. It uses CanReply
 * NO, with IsRepeat and Cache 30 in ExtData.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Selnedor
{
    class SN_OPEN_EMERGENCY_LAMP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // This matches the word OPEN_SOS_LIGHT sends for PelmeVoB20.
            var bytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x40, 0x00 });

            Dictionary<string, string> ext = new Dictionary<string, string>();
            ext.Add("IsRepeat", "123");
            ext.Add("Cache", "30");

            return new CmdResultData
            {
                Data = bytes,
                CanReply = Data.ReplyEnum.NO,
                ExtData = ext,
            };
        }
    }
}
