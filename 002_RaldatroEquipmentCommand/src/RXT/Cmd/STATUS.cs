/*
 * Builds a frame with id 138 (0x8A) and empty content, so it carries only the device id and the
 * fixed bytes.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    internal class STATUS : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //指令

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 138, new byte[0] { })
            };
        }
    }
}
