/*
 * Maps Param.Data to the SMS text "autorec,0" or "autorec,1" for the Macid.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class VOC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;

            // Only an exact "0" selects autorec,0. Any other value, including null and empty,
            // sends autorec,1.
            if (data == "0")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "autorec,0")
                };
            }
            else
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "autorec,1")
                };
            }
        }
    }
}
