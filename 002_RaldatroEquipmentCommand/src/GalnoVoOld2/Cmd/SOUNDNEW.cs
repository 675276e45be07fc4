/*
 * Builds a speaker-mode command by putting the raw data after "SK,". For example, "0" gives
 * "SK,0#". The macName extension is read, but the text does not depend on it. The command expects
 * response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 喇叭模式
    /// 规格：SK,i#
    /// 举例:SK,0#
    /// </summary>
    class SOUNDNEW : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(Data.ParamData parameters)
        {
            string s = parameters.GetExtend("macName");
            
                CmdResultData result = new CmdResultData();
                result.Data = Assembles.Assemble(string.Format("SK,{0}#", parameters.Param.Data));
                result.RespondCode = new byte[] { 0x80 };
                result.CanReply = ReplyEnum.YES;
                return result;
     }
    }
}
