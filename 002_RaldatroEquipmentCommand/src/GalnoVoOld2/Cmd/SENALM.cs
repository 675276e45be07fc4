using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 震动报警设置
    /// 规格：SENALM,OFF|SEL#或SENALM,i,60#
    /// 举例:SENALM,1,60#
    ///     SENALM,OFF#
    ///     SENALM#
    ///     SENALM,1,60#
    /// </summary>
    class SENALM : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// string LowTiem, int LowAlarm
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            // Param.Data is inserted unchanged, so OFF gives SENALM,OFF# and "1,60" gives
            // SENALM,1,60#. Braces in the data throw FormatException.
            result.Data = Assembles.Assemble(string.Format(string.Format("SENALM,{0}#", parameters.Param.Data)));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
