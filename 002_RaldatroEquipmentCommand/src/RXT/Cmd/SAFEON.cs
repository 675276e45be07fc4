/*
 * Builds an id 135 frame with content byte 0x05, the counterpart of SAFEOFF's 0x06. Only the
 * device id comes from the parameters.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 打开安全模式
    /// </summary>
    internal class SAFEON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, new byte[] { 0x05 })
            };
        }
    }
}
