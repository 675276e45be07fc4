/*
 * Builds an id 135 frame with the single content byte 0x03. No parameter text is read.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    internal class RESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //指令
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, new byte[] { 0x03 })
            };
        }
    }
}
