/*
 * Builds an id 135 frame with content 0x0C 0x01. LIFTING_WINDOW sends the same first byte with
 * 0x00, so only the second byte differs.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 关闭融窗
    /// </summary>
    internal class FALLING_WINDOW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, new byte[] { 0x0c, 0x01 })
            };
        }
    }
}
