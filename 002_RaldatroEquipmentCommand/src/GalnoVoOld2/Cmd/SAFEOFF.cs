/*
 * Creates the fixed text "000#", framed by Assemble. It ignores its parameters, expects response
 * code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 安全屏蔽关
    /// 规格：000#
    /// 举例:000#
    /// </summary>
    class SAFEOFF : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble("000#");
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
