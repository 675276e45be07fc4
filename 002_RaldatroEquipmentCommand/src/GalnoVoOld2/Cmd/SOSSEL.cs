/*
 * Creates the fixed SOS number query text "SOS#", framed by Assemble. It ignores its parameters,
 * expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 查看SOS号码
    /// 规格：SOS#
    /// 举例:SOS#
    /// </summary>
    class SOSSEL: CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(Data.ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble("SOS#");
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = Data.ReplyEnum.YES;
            return result;
        }
    }
}
