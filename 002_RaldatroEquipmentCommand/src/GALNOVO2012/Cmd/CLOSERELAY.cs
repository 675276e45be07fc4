/*
 * Builds a fixed relay frame through the GALNOVO2012 Assembles, reading nothing from the
 * parameters, and sets 0x80 as the expected response code.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GALNOVO2012.Cmd
{
    class CLOSERELAY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Sends "RELAY,1#" through the GALNOVO2012 framing.
            return new CmdResultData()
            {
                Data = Assembles.Assemble("RELAY,1#"), RespondCode = new byte[] { 0x80 }
            };
        }
    }
}
