/*
 * Builds an id 135 frame with content 0x0B 0x01, the counterpart of LOCKDOOR's 0x0B 0x00. The
 * parameter text is not used.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 打开车门
    /// </summary>
    internal class OPENDOOR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, new byte[] { 0x0B, 0x01 })
            };
        }
    }
}
