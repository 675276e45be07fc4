/*
 * Builds the vibration alarm setting. HL_3G devices get keyword SHAVE with Param.Data as is, and
 * all others get an SMS "vibalm,0" or "vibalm,1" text.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class SENALM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macname = parameters.GetExtend("MacName");
            string data = parameters.Param.Data;
            // For HL_3G the data is passed on unchecked, so any value, null included, reaches
            // Assembles.Assemble.
            if (macname == "HL_3G")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SHAVE", data)
                };
            }
            else
            {
                // Only an exact "0" selects vibalm,0. Every other value, including "2" or empty,
                // sends vibalm,1.
                if (data == "0")
                {
                    return new CmdResultData()
                    {
                        Data = Assembles.Assemble(parameters.Macid, "SMS", "vibalm,0")
                    };
                }
                else
                {
                    return new CmdResultData()
                    {
                        Data = Assembles.Assemble(parameters.Macid, "SMS", "vibalm,1")
                    };
                }
            }
         
        }
    }
}
