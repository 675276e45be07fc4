/*
 * Builds the repair-mode command under code 0x30 0x0A, the same two leading bytes OBDOFF uses,
 * expecting a reply with respond code 0x0A.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.MKT.Cmd
{
    /// <summary>
    /// 进入维修模式
    /// </summary>
    class REPAIRMODE : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            string mode = parameters.Param.Data;
            Data.CmdResultData re = new Data.CmdResultData();
            re.CanReply = Data.ReplyEnum.YES;//设备可传
            re.RespondCode = new byte[] { 0x0A };//终端回复
            // Mode "02" sends a lone zero byte; any other mode sends 1 followed by the mode parsed
            // as a byte, so "01" gives 1, 1.
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x30, 0x0A }, mode == "02" ? new byte[1] : new byte[] { 1, byte.Parse(mode) });
            return re;
        }
    }
}
