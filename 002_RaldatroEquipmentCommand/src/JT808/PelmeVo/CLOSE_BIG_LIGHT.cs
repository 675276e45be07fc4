/*
 * Builds the big-light off command. By default it is a 0x8CAA frame whose body is wrapped by
 * PelmeVoAssemble.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.PelmeVo
{
    class CLOSE_BIG_LIGHT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The PelmeVo frame is built first and replaced for PelmeVoB20, which takes the 0x8500
            // flag form with word 0x0008 instead.
            var bytes = PelmeVoAssembles.PelmeVoAssemble(parameters.Macid, new byte[] { 0x8c, 0xAA }, new byte[] { 0x07, 0x82, 0x07, 0x00, 0x00, 0x00, 0x00 });
            // The match is on the exact text PelmeVoB20, so every other MacName keeps the PelmeVo
            // frame built above.
            if (parameters.GetExtend("MacName") == "PelmeVoB20")
            {
                bytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x00, 0x08 });
            }
            Dictionary<string, string> ext = new Dictionary<string, string>();
            ext.Add("IsRepeat", "123");
            ext.Add("Cache", "300");

            // Both forms share the same result: IsRepeat plus Cache 300, CanReply NO and no
            // RespondCode.
            return new CmdResultData
            {
                Data = bytes,
                CanReply = Data.ReplyEnum.NO,
                ExtData = ext,
            };
        }
    }
}
