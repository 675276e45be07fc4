/*
 * Creates the fixed version query text "VERSION#", framed by Assemble. It expects response code
 * 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 获取版本信息
    /// 规格：VERSION#
    /// 举例:VERSION#
    /// </summary>
    class GETVERSION : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(Data.ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble("VERSION#");
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
