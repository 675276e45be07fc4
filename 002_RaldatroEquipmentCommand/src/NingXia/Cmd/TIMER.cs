/*
 * Builds a binary command 0x50 carrying 01 09 and the parameter as a big-endian 16-bit number, and
 * expects response code 0x7F.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.NingXia.Cmd
{
    class TIMER :CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> data = new List<byte> { 0x01, 0x09 };
            // "300" parses to 0x012C, giving the content 01 09 01 2C. Text outside the Int16 range
            // makes the parse throw.
            Int16 time = Int16.Parse(parameters.Param.Data);
            data.Add((byte)(time >> 8));
            data.Add((byte)(time & 255));
            CmdResultData cmdResult = new CmdResultData();
            cmdResult.Data = Assembles.Assemble(parameters.Macid, 0x50, data.ToArray());
            cmdResult.RespondCode = new byte[] { 0x7F };
            return cmdResult;
        }
    }
}
