/*
 * Builds a power-saving command by putting the raw data after "WORKMD,3,". For example, "1030"
 * gives "WORKMD,3,1030#". It expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 省电模式设置
    /// 规格：WORKMD,3,1030#
    /// 举例:WORKMD,3,1030#
    /// </summary>
    class POWERWASTE : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// string LowTiem, int LowAlarm
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(string.Format("WORKMD,3,{0}#", parameters.Param.Data));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
