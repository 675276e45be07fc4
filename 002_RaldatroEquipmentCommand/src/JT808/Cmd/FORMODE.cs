/*
 * Sends a one-byte setting under 0x81 0x03. The body is 01 01, the identifier 00 00 F1 52, the
 * byte 0x01, and then the value parsed from the parameter.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 进入体检模式
    /// </summary>
    class FORMODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> tempData = new List<byte>();
            tempData.Add(0x01);
            tempData.Add(0x01);
            tempData.AddRange(new byte[] { 0x00, 0x00, 0xF1, 0x52 });
            tempData.Add(0x01);
            // byte.Parse accepts only 0–255 and throws otherwise. For example, "3" gives the final
            // byte 0x03.
            tempData.Add(byte.Parse(parameters.Param.Data));
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, tempData);
            return result;
        }
    }
}
