/*
 * Frames the fixed text "STATUS#" through the GALNOVO2012 Assembles, ignoring the parameters, and
 * expects response code 0x80.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GALNOVO2012.Cmd
{
    class STATUS : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble("STATUS#"), RespondCode = new byte[] { 0x80 }
            };
        }
    }
}
