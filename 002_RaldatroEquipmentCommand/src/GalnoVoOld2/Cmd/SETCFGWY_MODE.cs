/*
 * Builds a "WKMD," command from the raw data. For example, "0" gives "WKMD,0#". The text is framed
 * by Assemble, expects response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 省电模式设置
    /// 规格：WKMD,i#
    /// 举例:WKMD,0#
    /// </summary>
    class SETCFGWY_MODE : CreateCommandAbstract 
    {
        /// <summary>
        /// 创建指令
        /// string LowTiem, int LowAlarm
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(string.Format("WKMD,{0}#", parameters.Param.Data));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
