/*
 * Sends id 0x87 with the single content byte 0x02. Like the other one-byte 0x87 builders, it uses
 * only the device id from the parameters.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 恢复出厂设置
    /// </summary>
    internal class FACTORY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 0x87, new byte[] { 0x02 })
            };
        }
    }
}
