/*
 * Builds a work-mode command by putting the raw data after "WORKMD,". For example, "0" gives
 * "WORKMD,0#". It is framed by Assemble, expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 设置、查询工作模式
    /// 规格：WORKMD,i#
    /// 举例:WORKMD,0#
    /// </summary>
    class MODENEW : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(string.Format("WORKMD,{0}#", parameters.Param.Data));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
