/*
 * Frames the Param.Data text unchanged through the GALNOVO2012 Assembles and sets 0x80 as the
 * expected response code.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GALNOVO2012.Cmd
{
    class MESSAGETOUC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Param.Data), RespondCode = new byte[] { 0x80 }
            };
        }
    }
}
