/*
 * Builds a 0x8103 parameter-setting message carrying one parameter: ID 0x0000F101, length 4, and a
 * value taken from parameters.Param.Data as a decimal integer.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class TYTIMER : CreateCommandAbstract
    {
        /// <summary>
        /// 公司统一回传时长细分设置
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            var commandBytess = new List<byte>();
            var time=int.Parse(parameters.Param.Data);
            commandBytess.Add(0x01);
            commandBytess.AddRange(new byte[] { 0x00, 0x00, 0xF1, 0x01 });
            commandBytess.Add(0x04);
            // The value is written big-endian, so 300 becomes 00 00 01 2C. int.Parse throws on
            // empty or non-numeric input.
            commandBytess.AddRange(new byte[] { (byte)(time >> 24), (byte)(time >> 16), (byte)(time >> 8), (byte)time });
            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, commandBytess.ToArray());
            return cmd;
        }
    }
}
