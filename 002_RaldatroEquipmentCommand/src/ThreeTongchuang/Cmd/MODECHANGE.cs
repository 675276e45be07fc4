/*
 * Maps Param.Data to one of four fixed SMS mode bodies; no part of the input value is copied into
 * the frame.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class MODECHANGE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;
            // "1" and "2" send "mode,1,10" and "mode,2,10", and "3" sends "mode,3,0830,24".
            if (data == "1")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "mode,1,10")
                };
            }

            if (data == "2")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "mode,2,10")
                };
            }

            if (data == "3")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "mode,3,0830,24")
                };
            }

            // Any other value, including "0", empty or "4", falls through to "mode,2,0".
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "SMS", "mode,2,0")
            };
        }
    }
}
