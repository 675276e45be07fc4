/*
 * Builds an AP50 alarm command from seven comma-separated values: six times with colons removed,
 * then the seventh after G:.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class ALARMCLOCK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string[] vs = parameters.Param.Data.Replace(":", "").Split(',');

            for (int i = 0; i < vs.Length; i++)
            {
                // Empty fields become 0000, so "7:30,," yields 0730, 0000, 0000. Fewer than seven
                // fields throws IndexOutOfRangeException when the body is built.
                if (vs[i] == "")
                {
                    vs[i] = "0000";
                }
            }

            CmdResultData Res = new CmdResultData();
            Res.Data = Assembles.Assemble(parameters.Macid, $"AP50M:0,1,ON:{vs[0]},{vs[1]},{vs[2]},{vs[3]}," +
                $"{vs[4]},{vs[5]},G:{vs[6]}");
            return Res;       
        }
    }
}
