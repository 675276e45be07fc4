/*
 * Frames a message with ID 0xff 0x11 and no body for the given Macid, using the Assemble overload
 * that takes only those two arguments.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 位置信息查询
    /// </summary>
    class FLASH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0xff, 0x11 });
            return result;
        }
    }
}
