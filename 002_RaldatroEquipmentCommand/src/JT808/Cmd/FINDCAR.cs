/*
 * Sends a fixed 10-byte body under 0x81 0x03. The body is 0x01, the identifier 00 00 00 29, the
 * byte 0x04, and the four-byte big-endian value 10 (00 00 00 0A). Only Macid is taken from the
 * input.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 远程寻车启动
    /// </summary>
    class FINDCAR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> tempData = new List<byte>();
            tempData.Add(0x01);
            tempData.AddRange(new byte[] { 0x00, 0x00, 0x00, 0x29 });
            tempData.Add(0x04);
            tempData.AddRange(new byte[] { 0x00, 0x00, 0x00, 0x0A });
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, tempData);
            return result;
        }
    }
}
