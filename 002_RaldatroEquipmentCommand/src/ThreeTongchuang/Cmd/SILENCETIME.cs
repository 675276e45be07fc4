/*
 * Builds the SILENCETIME command, adding Param.Data as its argument when present.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class SILENCETIME : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;

            // Null or empty data sends the keyword alone. Any other value is passed through
            // unchanged.
            if (string.IsNullOrEmpty(data))
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SILENCETIME")
                };
            else
                return new CmdResultData() 
                {
                    Data = Assembles.Assemble(parameters.Macid, "SILENCETIME", data)
                };
        }
    }
}
