/*
 * Builds a 0x8103 parameter-setting message with one parameter: ID 0x00000031, two bytes long,
 * holding the decimal value from parameters.Param.Data.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class WATER_VALUE_SETTING:CreateCommandAbstract
    {
        /// <summary>
        /// 公司统一水压值阀值设置
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            var commandBytess = new List<byte>();
            var time=int.Parse(parameters.Param.Data);
            commandBytess.Add(0x01);
            commandBytess.AddRange(new byte[] { 0x00, 0x00, 0x00, 0x31 });
            commandBytess.Add(0x02);
            // Only the low 16 bits are written, big-endian. So 1000 becomes 03 E8, while 70000
            // becomes 11 70.
            commandBytess.AddRange(new byte[] { (byte)(time >> 8), (byte)(time) });
            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, commandBytess.ToArray());
            return cmd;
        }
    }
}
