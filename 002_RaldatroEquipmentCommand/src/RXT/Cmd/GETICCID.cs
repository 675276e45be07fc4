/*
 * Builds a 0x84 frame with empty content, so the frame holds only the fixed bytes and its length
 * field is 18.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 获取ICCID号码
    /// </summary>
    internal class GETICCID : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x84, new byte[0])
            };
        }
    }
}
