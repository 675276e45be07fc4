/*
 * Assembles a fixed two-byte body 0x01 0x01 under command word 0x07 0xD2 for the given Macid; no
 * reply fields are set.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 设备复位
    /// </summary>
    class RESET_ZHCL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x07,0xd2 }, new byte[] { 0x01,0x01 });
            return cmd;
        }
    }
}
