/*
 * Builds a command frame for the device named by Macid that carries a seconds value as a two-byte
 * field, under message id 0x81 0x03, and expects a reply.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 超级省电设置
    /// </summary>
    class SUPERMODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // int.Parse throws if Param.Data is not an integer.
            var second = int.Parse(parameters.Param.Data);
            List<byte> data = new List<byte>();
            data.Add(0x01);
            data.AddRange(new byte[] {0x00, 0x00, 0xF1, 0x21});
            data.AddRange(new byte[] {0x03, 0x08});
            // Writes the value high byte first, so 300 becomes 0x01 then 0x2C.
            data.Add((byte) (second >> 8));
            data.Add((byte) (second));

            // The expected response code is the same 0x81 0x03 id the frame is sent with.
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, data),
                CanReply = ReplyEnum.YES,
                RespondCode = new byte[] {0x81, 0x03}
            };
        }
    }
}
