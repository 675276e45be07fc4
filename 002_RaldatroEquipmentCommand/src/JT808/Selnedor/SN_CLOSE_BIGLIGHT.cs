/*
 * Builds a 0x8500 frame with bytes 0x00 0x08 for every device, setting a single bit. It uses
 * CanReply NO, with IsRepeat and Cache 30 in ExtData.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Selnedor
{
    class SN_CLOSE_BIGLIGHT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // SN_OPEN_BIGLIGHT sends 0x00 0x04, so only the second byte differs.
            var bytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x00, 0x08 });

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
