/*
 * Builds an id 135 frame carrying the single byte 0x0E. It takes only the device id from the
 * parameters and needs no argument.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 寻车指令
    /// </summary>
    internal class FLASHOFLIGHT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            //指令
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, new byte[] { 0x0E })
            };
        }
    }
}
