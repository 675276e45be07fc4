/*
 * Builds the terminal VIN query: code 0x30 0x04 with a one-byte zero payload, marked as answerable
 * with respond code 0x16, which it shares with GETICCID and GETVERSION.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.MKT.Cmd
{
    /// <summary>
    /// 读取终端VIN
    /// </summary>
    class GETVIN : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            Data.CmdResultData re = new Data.CmdResultData();
            re.CanReply = Data.ReplyEnum.YES;//设备可传
            re.RespondCode = new byte[] { 0x16 };//终端回复
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x30, 0x04 }, new byte[1]);
            return re;
        }
    }
}
