/*
 * Sends code AT47 with the first parameter verbatim followed by the second parsed as an integer
 * and printed with at least two digits, so "E","8" becomes "E08".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class SETTIMEZONE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.GetParams();
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AT47", $"{data[0]}{int.Parse(data[1]):d2}")
            };
        }
    }
}
