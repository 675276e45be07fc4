/*
 * Builds an indicator-light command by putting the raw data after "LED,". For example, "0" gives
 * "LED,0#". It expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 设置指示灯
    /// 规格：LED,i#
    /// 举例:LED,0#
    /// </summary>
    class LEDSWITCH : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(string.Format("LED,{0}#", parameters.Param.Data));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
