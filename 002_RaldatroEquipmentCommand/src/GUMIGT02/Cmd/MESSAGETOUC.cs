/*
 * Frames Param.Data as ASCII with the default type 0x80 through Assemble and expects response code
 * 0x1C.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GUMIGT02.Cmd
{
    class MESSAGETOUC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Param.Data), RespondCode = new byte[] { 0x1C }
            };
        }
    }
}
