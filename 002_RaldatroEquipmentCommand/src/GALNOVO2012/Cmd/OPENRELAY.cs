/*
 * Builds a fixed relay frame through the GALNOVO2012 Assembles, reading nothing from the
 * parameters, and sets 0x80 as the expected response code.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GALNOVO2012.Cmd
{
    class OPENRELAY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Sends "RELAY,0#" through the GALNOVO2012 framing.
            return new CmdResultData()
            {
                Data = Assembles.Assemble("RELAY,0#"), RespondCode = new byte[] { 0x80 }
            };
        }
    }
}
