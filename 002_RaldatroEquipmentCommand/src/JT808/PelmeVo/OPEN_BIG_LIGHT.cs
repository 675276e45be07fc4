/*
 * Holds two light commands, each building a PelmeVo 0x8CAA frame through PelmeVoAssemble. Each
 * replaces it with a 0x8500 flag frame when MacName is exactly PelmeVoB20. The big-light command
 * sends third body byte 0x06 and adds Cache 300. The SOS-light command sends 0x08 and sets only
 * IsRepeat. Neither sets a RespondCode, and both use CanReply NO.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.PelmeVo
{
    class OPEN_BIG_LIGHT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The body 0x07 0x82 0x06 plus four zeros sums to 143, so PelmeVoAssemble appends
            // checksum 0x8F.
            var bytes = PelmeVoAssembles.PelmeVoAssemble(parameters.Macid, new byte[] { 0x8c, 0xAA }, new byte[] { 0x07, 0x82, 0x06, 0x00, 0x00, 0x00, 0x00 });
            if (parameters.GetExtend("MacName") == "PelmeVoB20")
            {
                // A PelmeVoB20 takes flag word 0x0004 in place of the PelmeVo frame.
                bytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x00, 0x04 });
            }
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

    /// <summary>
    /// Paired with CLOSE_SOS_LIGHT, which sends third byte 0x09 and B20 word 0x8000.
    /// </summary>
    class OPEN_SOS_LIGHT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // A PelmeVoB20 gets flag word 0x4000; unlike the big-light commands, no Cache entry is
            // added here.
            var bytes = PelmeVoAssembles.PelmeVoAssemble(parameters.Macid, new byte[] { 0x8c, 0xAA }, new byte[] { 0x07, 0x82, 0x08, 0x00, 0x00, 0x00, 0x00 });
            if (parameters.GetExtend("MacName") == "PelmeVoB20")
            {
                bytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x40, 0x00 });
            }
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
