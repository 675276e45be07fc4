/*
 * Builds message 0x8801 from four comma parameters. When the count is not four, it uses "1,1,10,1"
 * instead.
 */
using System;
using System.Collections.Generic;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Exterd;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 视频传输,参数示例1,1,10,1
    /// </summary>
    class VIDEO:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var p = parameters.Param.GetParams();
            // The loop runs at most twice. A list of the wrong length is replaced by the defaults.
            // If the first three fields fail to parse, p is emptied so the second pass swaps in
            // the defaults, and a failure on that second pass is rethrown.
            for (int i = 0; i < 2; i++)
            {
                if(p.Length!=4)   p=new string[]{"1","1","10","1"};
                try
                {
                    byte.Parse(p[0]);
                    byte.Parse(p[1]);
                    // This conversion only checks that p[2] fits a ushort. p[3] is not checked
                    // here and is parsed later.
                    BinaryExtend.ToBinary<ushort>(ushort.Parse(p[2]), false);
                }
                catch (Exception)
                {
                    p = new string[] { };
                    if(i>0) throw;
                    continue;
                }
                break;
            }

            // The body is p[0], FF FF, p[2] as two bytes from ToBinary with false, 0x00, p[1],
            // p[3], then four zero bytes, 12 bytes in all.
            var bytes = BinaryExtend.ToBinary<ushort>(ushort.Parse(p[2]), false);
            var cache = new List<byte>();
            cache.Add(byte.Parse(p[0]));
            cache.AddRange(new byte[] { 0xff, 0xff });
            cache.AddRange(bytes);
            cache.Add(0x00);
            cache.Add(byte.Parse(p[1]));
            cache.Add(byte.Parse(p[3]));
            cache.Add(0x00);
            cache.Add(0x00);
            cache.Add(0x00);
            cache.Add(0x00);
            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x88, 0x01 }, cache);
            return cmd;
        }
    }
}
