/*
 * Maps Param.Data "0", "1" and "2" to the SMS texts sound,00, sound,01 and sound,02,1. Any other
 * value sends sound,03.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class VOC_ALRM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;

            if (data == "0")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "sound,00")
                };
            }
            else if (data == "1")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "sound,01")
                };
            }
            else if (data == "2")
            {
                // Only this branch adds a third field, ",1", after the two-digit code.
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "sound,02,1")
                };
            }
            else
            {
                // The fallback takes every value besides "0", "1" and "2", including null, empty
                // and "3".
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "sound,03")
                };
            }
            

        }
    }
}
