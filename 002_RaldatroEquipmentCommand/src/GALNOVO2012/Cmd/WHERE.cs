/*
 * Frames the fixed text "WHERE#" through the GALNOVO2012 Assembles, ignoring the parameters, and
 * expects response code 0x80.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GALNOVO2012.Cmd
{
    class WHERE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble("WHERE#"), RespondCode = new byte[] { 0x80 }
            };
        }
    }
}
