/*
 * Builds an id 135 frame with content 0x0A 0x01. STALLING sends the same first byte with 0x00 as
 * the second.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 打开车辆油衢
    /// </summary>
    internal class IGNITION : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, new byte[] { 0x0A, 0x01 })
            };
        }
    }
}
