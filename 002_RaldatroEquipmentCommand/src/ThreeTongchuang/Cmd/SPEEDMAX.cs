/*
 * Sends the SMS text "speed," followed by Param.Data with no range check, so "80" gives
 * "speed,80".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class SPEEDMAX : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS", "speed," + data)

            };
        }
    }
}
