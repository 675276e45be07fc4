/*
 * Builds a 0x8506 frame with body 0x2C 0x01 0x01 for every device, ignoring MacName. It uses
 * CanReply NO and puts only IsRepeat in ExtData.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.PelmeVo
{
    class ORDER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Shares message 0x8506 with the non-MD808 engine commands and differs from them in
            // the first body byte.
            var bytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x06 }, new byte[] { 0x2c, 0x01, 0x01 });

            Dictionary<string, string> ext = new Dictionary<string, string>();
            ext.Add("IsRepeat", "123");
            return new CmdResultData
            {
                Data = bytes,
                CanReply = Data.ReplyEnum.NO,
                ExtData = ext,
            };
        }
    }
}
