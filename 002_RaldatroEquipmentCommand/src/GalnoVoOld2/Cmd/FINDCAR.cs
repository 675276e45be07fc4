/*
 * Builds a "WKMD," command from the raw parameter string. For example, "2" gives "WKMD,2#". The
 * text is framed by Assemble with response code 0x80, and replies are allowed.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 找车
    /// </summary>
    class FINDCAR : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(Data.ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(string.Format("WKMD,{0}#", parameters.Param.Data));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = Data.ReplyEnum.YES;
            return result;
        }
    }
}
