/*
 * Sends the SMS text "vib," followed by Param.Data with no checking, so "3" gives "vib,3" and null
 * gives "vib,".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class SHOCKSET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS", "vib," + data)

            };
        }
    }
}
