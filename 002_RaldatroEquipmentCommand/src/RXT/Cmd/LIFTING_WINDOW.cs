/*
 * Builds an id 135 frame with content 0x0C 0x00. FALLING_WINDOW is the counterpart and sends 0x01
 * as the second byte.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 升起融窗
    /// </summary>
    internal class LIFTING_WINDOW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, new byte[] { 0x0c, 0x00 })
            };
        }
    }
}
