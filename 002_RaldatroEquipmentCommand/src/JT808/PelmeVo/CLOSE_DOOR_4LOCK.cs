/*
 * Builds the door-lock close command as a PelmeVo 0x8CAA frame, whose body is 0x07 0x81 0x00
 * followed by four zero bytes.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.PelmeVo
{
    class CLOSE_DOOR_4LOCK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // A PelmeVoB20 uses the 0x8500 flag form with word 0x0200 in place of the PelmeVo frame.
            var bytes = PelmeVoAssembles.PelmeVoAssemble(parameters.Macid, new byte[] { 0x8c, 0xAA }, new byte[] { 0x07, 0x81, 0x00, 0x00, 0x00, 0x00, 0x00 });
            // OPEN_DOOR_4LOCK differs only in its third body byte, 0x01, and in its PelmeVoB20
            // word, 0x0100.
            if (parameters.GetExtend("MacName") == "PelmeVoB20")
            {
                bytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x02, 0x00 });
            }
            // IsRepeat and Cache 300 are set for both the PelmeVo and PelmeVoB20 forms, each with
            // CanReply NO.
            Dictionary<string, string> ext = new Dictionary<string, string>();
            ext.Add("IsRepeat", "123");
            ext.Add("Cache", "300");

            return new CmdResultData
            {
                Data = bytes,
                CanReply = Data.ReplyEnum.NO,
                ExtData = ext,
            };
        }
    }
}
