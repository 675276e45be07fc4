/*
 * Builds a vibration-switch command by putting the raw data after "VIBLY,". For example, "1" gives
 * "VIBLY,1#" and "0" gives "VIBLY,0#". It expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 震动开关
    /// 规格：VIBLY,i#
    /// 举例:VIBLY,1#  VIBLY,0#
    /// </summary>
    class SHOCKOFF : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(string.Format("VIBLY,{0}#", parameters.Param.Data));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
