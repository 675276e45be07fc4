/*
 * Builds a no-reply power-saving command under code 0x00 0x06 whose payload is 1 followed by the
 * parameter parsed as a byte.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.MKT.Cmd
{
    /// <summary>
    /// 终端省电模式
    /// </summary>
    class POWERSAVINGMODE : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(ParamData parameters)
        {
            Data.CmdResultData re = new Data.CmdResultData();
            re.CanReply = ReplyEnum.NO;//无需回复指令
            // byte.Parse throws for non-numeric text or values outside 0 to 255, so no frame is
            // built; "3" gives the payload 1, 3.
            re.Data = Raldatro.EquipmentCommand.MKT.Assembles.Assemble(parameters.Macid, new byte[] { 0x00, 0x06 }, new byte[] { 1, byte.Parse(parameters.Param.Data) });
            return re;
        }
    }
}
