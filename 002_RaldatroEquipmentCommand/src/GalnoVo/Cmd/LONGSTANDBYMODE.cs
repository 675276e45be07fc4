/*
 * Parses Param.Data as an hour count and accepts only 1 to 24. It then joins a "LEVEL,0#" packet
 * and a "TIMERLONG,<hours>#" packet into one byte array with respond code 0x15.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class LONGSTANDBYMODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            int hours = int.Parse(parameters.Param.Data);
            // Values outside 1 to 24, such as 0 or 25, raise an exception before any packet is
            // built; for example, 6 yields "TIMERLONG,6#".
            if (hours < 1 || hours > 24)
            {
                throw new NotImplementedException();
            }
            List<byte> lstResult = new List<byte>();
            lstResult.AddRange(Assembles.Assemble("LEVEL,0#").ToList());
            lstResult.AddRange(Assembles.Assemble($"TIMERLONG,{hours.ToString()}#").ToList());
            return new CmdResultData()
            {
                Data = lstResult.ToArray(),
                RespondCode = new byte[] { 0x15 },
            };
        }
    }
}
