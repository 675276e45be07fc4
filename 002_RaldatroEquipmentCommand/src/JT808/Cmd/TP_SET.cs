/*
 * Builds a terminal command from four comma-separated fields. The first three become single bytes,
 * and the fourth becomes raw bytes through AscStr.HexToBinary. The result is framed by
 * Assembles.Assemble with code bytes 0x8F 0x31.
 */
using System;
using System.Collections.Generic;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class TP_SET:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var macName = parameters.GetExtend("MacName");
            var cs = new List<byte>();
            // Empty entries are dropped before indexing, so "1,,2,3,AB" reads the same as
            // "1,2,3,AB". At least four non-empty fields are needed.
            string[] p = parameters.Param.Data.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            // Each of the first three fields is parsed as decimal and must fit 0–255.
            cs.Add(Convert.ToByte(p[0]));
            cs.Add(Convert.ToByte(p[1]));
            cs.Add(Convert.ToByte(p[2]));
            byte[] data = AscStr.HexToBinary(p[3], true);
            cs.AddRange(data);
            // Fixed IsRepeat and Cache values are returned in ExtData alongside the frame.
            Dictionary<string, string> spzjg = new Dictionary<string, string>();
            spzjg.Add("IsRepeat", "123");
            spzjg.Add("Cache", "15");
            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x8F, 0x31 }, cs);
            cmd.ExtData = spzjg;
            return cmd;            
        }
    }
}
