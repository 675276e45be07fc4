/*
 * Builds the sound-and-light car finder command as a PelmeVo 0x8CAA frame, with body 0x07 0x82
 * 0x01 and four zeros, sent with CanReply NO.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.PelmeVo
{
    /// <summary>
    /// 声光寻车
    /// </summary>
    class VOICE_LIGHT_CAR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // A PelmeVoB20 gets flag word 0x0400, the same bit that SN_FINDCAR sends.
            var bytes = PelmeVoAssembles.PelmeVoAssemble(parameters.Macid, new byte[] { 0x8c, 0xAA }, new byte[] { 0x07, 0x82, 0x01, 0x00, 0x00, 0x00, 0x00 });
            // Only the exact MacName PelmeVoB20 switches to the 0x8500 form. Both forms get
            // IsRepeat and Cache 300, whereas SN_FINDCAR uses Cache 30.
            if (parameters.GetExtend("MacName") == "PelmeVoB20")
            {
                bytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x04, 0x00 });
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
}
