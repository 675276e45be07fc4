/*
 * Builds an id 135 frame with the single content byte 0x0D and no other data. The parameter text
 * is ignored.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 打开尾箱
    /// </summary>
    internal class OPENTRUNK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, new byte[] { 0x0D })
            };
        }
    }
}
