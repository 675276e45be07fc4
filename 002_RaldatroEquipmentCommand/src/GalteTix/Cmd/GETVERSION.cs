/*
 * Builds a frame for the device in parameters.Macid with command byte 0x44 and no payload, so the
 * parameter text is never read.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalteTix.Cmd
{
    /// <summary>
    /// 返回版本号
    /// </summary>
    class GETVERSION : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x44)
            };
        }

       
    }
}
