using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 低电报警设置
    /// 规格：BATALM,OFF|SEL#或BATALM,mmss,60#
    /// 举例:BATALM,1030,3#
    ///     BATALM,OFF#
    ///     BATALM#
    ///     BATALM,1030,3#
    /// </summary>
    class LOWPOWERALARMNEW : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// string LowTiem, int LowAlarm
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            // The whole parameter string follows BATALM, unchanged. For example, "1030,3" becomes
            // BATALM,1030,3#, and "OFF" becomes BATALM,OFF#.
            result.Data = Assembles.Assemble(string.Format("BATALM,{0}#", parameters.Param.Data));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
