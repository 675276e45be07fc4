/*
 * Builds an alarm setting. The BMS-style models listed in the condition get a five-byte block
 * starting 0x86 under 0x81 0x05 with no reply. All other models get a single parameter entry with
 * one value byte under 0x81 0x03.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class SENALM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var macName = parameters.GetExtend("MacName");
            if (macName == "BD01" || macName == "BD02" || macName== "BD02_BMS" || macName == "BM06-BMS" || macName == "FD" || macName== "BM101" || macName == "KB09" || macName == "CF_BMS")//BMS监测终端-新协议
            {
                var arr = parameters.Param.GetParams();
                // The first three values are summed and cast, so the sum wraps modulo 256: "1,2,4"
                // gives 0x07, and "200,60,0" gives 0x04.
                byte ab = (byte)(int.Parse(arr[0]) + int.Parse(arr[1]) + int.Parse(arr[2]));
                byte a = byte.Parse(arr[3]);
                int b = int.Parse(arr[4]);
                // b goes out as two bytes, high byte first: 600 becomes 0x02 0x58.
                byte[] data = new byte[] { 0x86, ab, a, (byte)(b>>8), (byte)(b)};
                CmdResultData cmd = new CmdResultData();
                cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x05 }, data);
                cmd.CanReply = ReplyEnum.NO;
                return cmd;
            }

            var dataOn = new List<byte>();
            dataOn.Add(0x01);
            dataOn.AddRange(new byte[] { 0xff, 0xff, 0x00, 0x06, 0x01 });
            dataOn.Add(byte.Parse(parameters.Param.Data));
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, dataOn);
            return result;
        }
    }
}
