/*
 * Builds an id 135 frame with content 0x0B 0x00. OPENDOOR uses the same first byte with 0x01, and
 * neither builder reads the parameter text.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 关闭车门/车门检修
    /// </summary>
    internal class LOCKDOOR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, new byte[] { 0x0B, 0x00 })
            };
        }
    }
}
