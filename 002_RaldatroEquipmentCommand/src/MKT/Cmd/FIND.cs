/*
 * Builds a real-time location request that expects no reply: code 0x20 0x02 with a one-byte zero
 * payload. SEARCHCAR builds the same frame but leaves CanReply unset.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.MKT.Cmd
{
    /// <summary>
    /// 实时定位
    /// </summary>
    class FIND : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            Data.CmdResultData re = new Data.CmdResultData();
            re.CanReply = Data.ReplyEnum.NO;//无需回复指令
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x20, 0x02 }, new byte[1]);
            return re;
        }
    }
}
