/*
 * Builds the read-parameters query: code 0x30 0x07 with a single zero byte as payload, expecting a
 * reply matched by respond code 0x07, the same respond code OBDOFF uses.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.MKT.Cmd
{
    /// <summary>
    /// 读取终端参数
    /// </summary>
    class PARAM : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            Data.CmdResultData re = new Data.CmdResultData();
            re.CanReply = Data.ReplyEnum.YES;//设备可传
            re.RespondCode = new byte[] { 0x07 };//终端回复
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x30, 0x07 }, new byte[1]);
            return re;
        }
    }
}
