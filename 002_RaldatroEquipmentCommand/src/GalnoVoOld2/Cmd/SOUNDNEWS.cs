/*
 * Creates the fixed speaker-mode text "SK,0#". It reads the macName extension without using it for
 * the text, expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 喇叭模式
    /// 规格：SK,0#
    /// 举例:SK,0#
    /// </summary>
    class SOUNDNEWS : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(Data.ParamData parameters)
        {
            string s = parameters.GetExtend("macName");
           
                CmdResultData result = new CmdResultData();
                result.Data = Assembles.Assemble("SK,0#");
                result.RespondCode = new byte[] { 0x80 };
                result.CanReply = ReplyEnum.YES;
                return result;
           
        }
    }
}
