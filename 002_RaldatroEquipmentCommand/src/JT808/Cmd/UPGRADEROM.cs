/*
 * Builds a 0x8103 parameter-setting message with one parameter: ID 0x00000092 and a one-byte
 * value.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 发送类 升级固件
    /// </summary>
    class UPGRADEROM : CreateCommandAbstract
    {
        /// <summary>
        /// 升级 0为强制升级 1为关机升级
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            var commandBytess = new List<byte>();
            // Only the exact string "0" gives 0x00. Any other input, including "1", an empty
            // string or text, gives 0x01.
            var state = parameters.Param.Data == "0" ? 0x00 : 0x01;  
            // The body is laid out as parameter count 1, the four-byte ID, length 1, then the
            // value byte.
            commandBytess.Add(0x01);
            commandBytess.AddRange(new byte[] { 0x00, 0x00, 0x00, 0x92 });
            commandBytess.Add(0x01);
            commandBytess.Add((byte)state);
            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, commandBytess.ToArray());
            return cmd;
        }
    }
}
