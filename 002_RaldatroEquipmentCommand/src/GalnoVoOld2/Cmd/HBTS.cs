/*
 * Builds a heartbeat-time command by putting the raw data after "HBTS,". For example, "10" gives
 * "HBTS,10#". It expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 心跳时间
    /// 规格：HBTS,i#
    /// 举例:HBTS,10#
    /// </summary>
    class HBTS : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(string.Format("HBTS,{0}#", parameters.Param.Data));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
