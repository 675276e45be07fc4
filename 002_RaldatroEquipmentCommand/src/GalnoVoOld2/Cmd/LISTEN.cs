/*
 * Builds a listen-setting command by putting the raw data after "JT,". For example, "15" gives
 * "JT,15#". The text is framed by Assemble, expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 监听设置
    /// 规格：JT,iTime#
    /// 举例:JT,15#
    /// </summary>
    class LISTEN : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(string.Format(string.Format("JT,{0}#", parameters.Param.Data)));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
