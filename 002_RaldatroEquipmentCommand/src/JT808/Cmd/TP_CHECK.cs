/*
 * Builds message 0x8F32. Its body is three bytes, parsed as decimal from the first three
 * comma-separated fields of parameters.Param.Data.
 */
using System;
using System.Collections.Generic;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class TP_CHECK : CreateCommandAbstract
    {
        /// <summary>
        /// 确认指纹指令
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            var macName = parameters.GetExtend("MacName");
            var cs = new List<byte>();
            // Empty fields are dropped before indexing, so three non-empty values are needed. Each
            // value must be 0–255 for Convert.ToByte, and any fields after the third are ignored.
            string[] p = parameters.Param.Data.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            cs.Add(Convert.ToByte(p[0]));
            cs.Add(Convert.ToByte(p[1]));
            cs.Add(Convert.ToByte(p[2]));
            CmdResultData cmd = new CmdResultData();
            cmd.Data= Assembles.Assemble(parameters.Macid, new byte[] { 0x8F, 0x32 }, cs);
            return cmd;
        }
    }
}
