/*
 * Builds the ICCID query: code 0x10 0x16 with a single zero byte as payload, marked as answerable
 * so the caller can match the terminal's reply by respond code 0x16.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.MKT.Cmd
{
    /// <summary>
    /// 获取通讯设备ICCID
    /// </summary>
    class GETICCID : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            Data.CmdResultData re = new Data.CmdResultData();
            re.CanReply = Data.ReplyEnum.YES;//设备可传
            re.RespondCode = new byte[] { 0x16 };//终端回复
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x10, 0x16 }, new byte[1]);
            return re;
        }
    }
}
