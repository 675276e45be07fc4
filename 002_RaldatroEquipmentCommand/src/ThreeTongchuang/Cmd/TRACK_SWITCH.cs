/*
 * Maps Param.Data to the SMS text "dw,000" or "dw,010" for the Macid.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class TRACK_SWITCH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;

            // Only an exact "0" selects dw,000. Any other value, including "2", null or empty,
            // sends dw,010.
            if (data == "0")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "dw,000")
                };
            }
            else
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "dw,010")
                };
            }
        }
    }
}
