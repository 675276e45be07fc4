/*
 * Builds message 0x8F30. Its body is four bytes, parsed as decimal from the first four
 * comma-separated fields of parameters.Param.Data.
 */
using System;
using System.Collections.Generic;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class TP_MATCH : CreateCommandAbstract
    {
        /// <summary>
        /// 指纹比对  
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            var macName = parameters.GetExtend("MacName");
            var cs = new List<byte>();
            // Empty fields are dropped before indexing, so four non-empty values are needed. Each
            // value must be 0–255, and any fields after the fourth are ignored.
            string[] p = parameters.Param.Data.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            cs.Add(Convert.ToByte(p[0]));
            cs.Add(Convert.ToByte(p[1]));
            cs.Add(Convert.ToByte(p[2]));
            cs.Add(Convert.ToByte(p[3]));
            CmdResultData cmd = new CmdResultData();
            cmd.Data= Assembles.Assemble(parameters.Macid, new byte[] { 0x8F, 0x30 }, cs);
            return cmd;
        }
    }
}
