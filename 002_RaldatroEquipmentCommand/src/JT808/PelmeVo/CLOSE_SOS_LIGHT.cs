/*
 * Builds the SOS-light off command as a PelmeVo 0x8CAA frame, with body 0x07 0x82 0x09 and four
 * zero bytes. It switches to the 0x8500 form for PelmeVoB20.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.PelmeVo
{
    class CLOSE_SOS_LIGHT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // A PelmeVoB20 takes flag word 0x8000; unlike the light commands, no Cache entry is
            // added here.
            var bytes = PelmeVoAssembles.PelmeVoAssemble(parameters.Macid, new byte[] { 0x8c, 0xAA }, new byte[] { 0x07, 0x82, 0x09, 0x00, 0x00, 0x00, 0x00 });
            // OPEN_SOS_LIGHT uses third byte 0x08 and word 0x4000 here. SN_CLOSE_EMERGENCY_LAMP
            // sends this same 0x8000 word.
            if (parameters.GetExtend("MacName") == "PelmeVoB20")
            {
                bytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x80, 0x00 });
            }
            Dictionary<string, string> ext = new Dictionary<string, string>();
            ext.Add("IsRepeat", "123");
            
            // No RespondCode is set, matching CanReply NO.
            return new CmdResultData
            {
                Data = bytes,
                CanReply = Data.ReplyEnum.NO,
                ExtData = ext,
            };
        }
    }
}
