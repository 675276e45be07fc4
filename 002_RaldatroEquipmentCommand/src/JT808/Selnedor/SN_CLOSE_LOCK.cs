/*
 * Builds a 0x8500 frame with bytes 0x02 0x00 for every device. It uses CanReply NO, with IsRepeat
 * and Cache 30 in ExtData.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Selnedor
{
    class SN_CLOSE_LOCK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // SN_OPEN_LOCK sends 0x01 0x00. Each Selnedor command sets a different single bit of
            // this word.
            var bytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x02, 0x00 });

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
