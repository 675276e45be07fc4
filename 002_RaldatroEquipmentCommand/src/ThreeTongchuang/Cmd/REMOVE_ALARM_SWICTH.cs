/*
 * Maps Param.Data to the SMS text "tamper,0" or "tamper,1" and passes it with the Macid to
 * Assembles.Assemble.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class REMOVE_ALARM_SWICTH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;

            // Only the exact string "0" selects tamper,0. Anything else, including null and empty,
            // sends tamper,1.
            if (data == "0")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "tamper,0")
                };
            }
            else
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "tamper,1")
                };
            }
        }
    }
}
