/*
 * Builds a frame for the device in parameters.Macid with command byte 0xC3 and no payload, so the
 * parameter text is never read.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalteTix.Cmd
{
    /// <summary>
    /// 返回出厂值
    /// </summary>
    class FACTORY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0xC3)
            };
        }

    }
}
