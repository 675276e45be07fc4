/*
 * Parses the parameter as a whole number of seconds. It sends that number as a four-byte
 * big-endian value after the fixed prefix 01, 00 00 00 57, 04, under 0x81 0x03.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 设置连续驾驶告警时间
    /// </summary>
    class DRIVE_TIME : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> data = new List<byte>();
            // int.Parse throws on non-numeric or empty input.
            int second = int.Parse(parameters.Param.Data); //要设置的时间

            data.Add(0x01);
            data.AddRange(new byte[] { 0x00, 0x00, 0x00, 0x57 });
            data.Add(0x04);
            // Bytes go highest first, so 14400 seconds (0x3840) becomes 00 00 38 40.
            data.AddRange(new byte[] { (byte)((second & 0xFF000000) >> 24), (byte)((second & 0x00FF0000) >> 16), (byte)((second & 0x0000FF00) >> 8), (byte)(second & 0x000000FF) });

            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, data);
            return result;
        }
    }
}
