/*
 * Builds an 11-byte BSJ frame for command 0x31 with no content, leaving CanReply and RespondCode
 * at their defaults.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class VIEWSTATE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x31)
            };
        }
    }
}
