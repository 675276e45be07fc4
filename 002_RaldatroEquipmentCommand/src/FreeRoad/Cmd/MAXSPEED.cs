/*
 * Sends code "030004" with Param.Data divided by 1.85, truncated and padded to two digits: "100"
 * gives "54" and "10" gives "05".
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.FreeRoad.Cmd
{
    class MAXSPEED : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var m = parameters.Param;
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "030004", ((int)(int.Parse(m.Data)/1.85)).ToString($"d2"))
            };
        }
    }
}
