/*
 * Builds a power-limit command only for the JT371 model; any other MacName, including null, throws
 * NotSupportedException.
 */
using Raldatro.EquipmentCommand.Data;
using System;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class PWRLIMIT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            // Only the exact string "1" maps to ON, and "0", "on", empty or anything else yields
            // OFF. For example, data "1" gives "PWRLIMIT,ON#".
            if (MacName == "JT371")
            {
                //AT+PWRLIMIT,123456,param1#    param1:电源限制(ON/OFF)
                return new CmdResultData
                {
                    Data = Assembles.Assemble($"PWRLIMIT,{(parameters.Param.Data == "1" ? "ON" : "OFF")}#"),
                    RespondCode = new byte[] { 21 },
                    CanReply = ReplyEnum.YES
                };
            }
            else
                throw new NotSupportedException();
        }
    }
}
