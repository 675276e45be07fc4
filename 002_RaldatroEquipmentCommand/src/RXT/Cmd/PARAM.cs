/*
 * Builds a frame with id 0x8B, the same value as PASSQUERY's 139, carrying the fixed byte 0x05,
 * which is also what PASSQUERY sends for "5".
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    internal class PARAM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //指令 0x05

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x8B, new byte[] { 0x05 })
            };
        }
    }
}
