/*
 * Splits Param.Data on commas, requires a second field between 100 and 1000, and sends
 * "MOVING,a,b,c#" with no reply expected.
 */
using System;
using System.Linq;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class MOVING : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string[] splitstrs = parameters.Param.Data.Split(new char[] { ',' });
            int sec = int.Parse(splitstrs[1]);
            if ((sec < 100 || sec > 1000) || splitstrs.Count() < 3)
                throw new FormatException("参数不得为空或超出限制范围");
            string scondpam = $"{splitstrs[0]},{splitstrs[1]},{splitstrs[2]}";
            // A first field of "OFF" collapses the argument to just "OFF", but the range check
            // above still runs first, so "OFF,200,1" sends "MOVING,OFF#".
            if (splitstrs[0] == "OFF")
                scondpam = string.Format("OFF");
            return new CmdResultData()
            {
                Data = Assembles.Assemble($"MOVING,{scondpam}#"),
                CanReply=ReplyEnum.NO
            };
        }
    }
}
