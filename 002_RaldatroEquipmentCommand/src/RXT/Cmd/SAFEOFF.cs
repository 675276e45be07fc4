/*
 * Builds an id 135 frame with content byte 0x06. SAFEON sends 0x05, so the two differ only in that
 * byte.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 关闭安全模式
    /// </summary>
    internal class SAFEOFF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, new byte[] { 0x06 })
            };
        }
    }
}
