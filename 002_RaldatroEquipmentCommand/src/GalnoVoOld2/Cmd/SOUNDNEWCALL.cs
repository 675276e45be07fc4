/*
 * Creates the fixed speaker-call text "SK,1#". It reads the macName extension without using it for
 * the text, expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 喇叭通话
    /// 规格：SK,1#
    /// 举例:SK,1#
    /// </summary>
    class SOUNDNEWCALL : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(Data.ParamData parameters)
        {
            string s = parameters.GetExtend("macName");
            
                CmdResultData result = new CmdResultData();
                result.Data = Assembles.Assemble("SK,1#");
                result.RespondCode = new byte[] { 0x80 };
                result.CanReply = ReplyEnum.YES;
                return result;
        }
    }
}
