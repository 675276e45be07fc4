/*
 * Builds a frame for the device in parameters.Macid with command byte 0x37 and no payload, so the
 * parameter text is never read.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalteTix.Cmd
{
    /// <summary>
    /// 解除报警
    /// </summary>
    class CLOSALARM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x37)
            };
        }
    }
}
