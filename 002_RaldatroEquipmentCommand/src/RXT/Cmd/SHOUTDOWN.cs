/*
 * Builds an id 135 frame with the single content byte 0x04. It reads only the device id, not the
 * parameter text.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 延时断电
    /// </summary>
    internal class SHOUTDOWN : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, new byte[] { 0x04 })
            };
        }
    }
}
