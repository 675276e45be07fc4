/*
 * Builds a maintenance-mode command by putting the raw data after "KC,". For example, "0" gives
 * "KC,0#". It is framed by Assemble, expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 检修模式设置
    /// 规格：KC,0#
    /// 举例:KC,0#
    /// </summary>
    class RMMODE : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// string LowTiem, int LowAlarm
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(string.Format(string.Format("KC,{0}#",parameters.Param.Data)));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
