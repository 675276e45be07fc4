/*
 * Builds a frame with id 135 (0x87) and the single content byte 0x07. It uses only the device id
 * and does not read the parameter text.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 关闭油衢
    /// </summary>
    internal class CLOSERELAY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, new byte[] { 0x07 })
            };
        }
    }
}
