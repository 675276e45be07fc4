/*
 * Builds a 0x8500 frame with bytes 0x00 0x10 for every device, setting one bit. It uses CanReply
 * NO, with IsRepeat and Cache 30 in ExtData.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Selnedor
{
    /// <summary>
    /// 落窗
    /// </summary>
    class SN_FALLING_WINDOW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // SN_LIFTING_WINDOW sends 0x00 0x20, the neighbouring bit.
            var bytes = Assembles.Assemble(parameters.Macid, new byte[] { 0x85, 0x00 }, new byte[] { 0x00, 0x10 });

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
