/*
 * Builds a low-battery alarm command, and the layout of the text depends on the device model.
 * Every branch frames the text with Assemble, uses response code 0x80 and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 低电报警设置
    /// 规格：BATALM,OFF|SEL#或BATALM,mmss,60#
    /// 举例:BATALM,mmss,60#
    ///     BATALM,OFF#
    ///     BATALM#
    ///     BATALM,mmss,60#
    /// </summary>
    class POWERALARM : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// string LowTiem, int LowAlarm
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            // The MacName extension decides the layout. The seven listed names get the raw data
            // placed after "BATALM," unchanged. For example, "1030,3" gives "BATALM,1030,3#".
            string s = parameters.GetExtend("MacName");
            if (s == "LG01" || s == "A1" || s == "A2" || s == "A3" || s == "F1" || s == "F2" || s == "F3")
            {
                string str = "";
                string data = parameters.Param.Data;
                str = string.Format(string.Format("BATALM,{0}#", data));
                CmdResultData comResult = new CmdResultData();
                comResult.Data = Assembles.Assemble(str);
                comResult.RespondCode = new byte[] { 0x80 };
                comResult.CanReply = ReplyEnum.YES;
                return comResult;
            }
            else
            {
                string str = "";
                string data = parameters.Param.Data;
                // Other models match exactly and case-sensitively. "OFF" gives "BATALM,OFF#",
                // "SEL" gives the query "BATALM#", and any other value is placed after
                // "BATALM,ON,", so "1030,3" gives "BATALM,ON,1030,3#".
                if (data == "OFF")
                {
                    str = "BATALM,OFF#";
                }
                else if (data == "SEL")
                {
                    str = "BATALM#";
                }
                else
                {
                    str = string.Format(string.Format("BATALM,ON,{0}#", data));
                }

                CmdResultData result = new CmdResultData();
                result.Data = Assembles.Assemble(str);
                result.RespondCode = new byte[] { 0x80 };
                result.CanReply = ReplyEnum.YES;
                return result;
            }
        }
    }
}
