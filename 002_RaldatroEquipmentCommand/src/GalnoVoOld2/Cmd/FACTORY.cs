/*
 * Creates the fixed factory-reset text "FACTORY#" and frames it with Assemble. It takes no
 * parameters, expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 恢复出厂设置
    /// 规格：FACTORY#
    /// 举例:FACTORY#
    /// </summary>
    class FACTORY : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(Data.ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble("FACTORY#");
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;

            return result;
        }
    }
}
