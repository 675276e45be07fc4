/*
 * Builds a 0x81 0x03 vibration setting from five values: mode and sensitivity bytes, followed by
 * front, rear and side strengths written as shorts through BinaryExtend.ToBinary.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class SFVIBAR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = new List<byte>();
            data.Add(0x01);
            data.Add(0x01);
            data.AddRange(new byte[] { 0x00, 0x00, 0xf1, 0x51 });
            // 0x08 equals the number of bytes that follow when each short takes two: 1 + 1 + 2 + 2
            // + 2.
            data.Add(0x08);
            // GetParams must yield at least five entries; byte.Parse and short.Parse throw on text
            // outside their ranges.
            var v = parameters.Param.GetParams();
            //模式选择
            data.Add(byte.Parse(v[0]));
            //灵敏度
            data.Add(byte.Parse(v[1]));
            //前振动强度
            data.AddRange(Exterd.BinaryExtend.ToBinary(short.Parse(v[2]), false));
            //后振动强度
            data.AddRange(Exterd.BinaryExtend.ToBinary(short.Parse(v[3]), false));
            //侧振动强度
            data.AddRange(Exterd.BinaryExtend.ToBinary(short.Parse(v[4]), false));

            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, data);
            return cmd;
        }
    }
}
