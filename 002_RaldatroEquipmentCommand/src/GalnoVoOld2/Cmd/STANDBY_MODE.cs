/*
 * Creates the fixed standby text "WORKMODE,2#", framed by Assemble. It ignores its parameters,
 * expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 待命模式
    /// 规格：WORKMODE,2#
    /// 举例:WORKMODE,2#
    /// </summary>
    class STANDBY_MODE : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble("WORKMODE,2#");
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
