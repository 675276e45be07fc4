/*
 * Creates the fixed speaker-mute text "SK,2#". It reads the macName extension without using it for
 * the text, expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 喇叭静音
    /// 规格：SK,2#
    /// 举例:SK,2#
    /// </summary>
    class SOUNDNEWOFF : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            string s = parameters.GetExtend("macName");
            
                CmdResultData result = new CmdResultData();
                result.Data = Assembles.Assemble("SK,2#");
                result.RespondCode = new byte[] { 0x80 };
                result.CanReply = ReplyEnum.YES;
                return result;
        }
    }
}
