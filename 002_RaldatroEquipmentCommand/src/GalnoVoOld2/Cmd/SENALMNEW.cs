/*
 * Builds a vibration-alarm command, and the layout of the text depends on the device model named
 * in the MacName extension. Every branch frames its text with Assemble, uses response code 0x80
 * and allows a reply.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 震动报警设置
    /// 规格：SENALM,OFF|SEL#或SENALM,1,i,60#
    /// 举例:SENALM,1,1,60#
    ///     SENALM,OFF#
    ///     SENALM#
    ///     SENALM,1,i,60#
    /// </summary>
    class SENALMNEW : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// string LowTiem, int LowAlarm
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {

            // For the seven listed model names, the raw data goes after "SENALM," unchanged. For
            // example, "1,1,60" gives "SENALM,1,1,60#", and "OFF" gives "SENALM,OFF#".
            string s = parameters.GetExtend("MacName");
            if (s == "LG01" || s == "A1" || s == "A2" || s == "A3" || s == "F1" || s == "F2" || s == "F3")
            {
                string str = "";
                string data = parameters.Param.Data;
                str = string.Format(string.Format("SENALM,{0}#", data));
                CmdResultData result = new CmdResultData();
                result.Data = Assembles.Assemble(str);
                result.RespondCode = new byte[] { 0x80 };
                result.CanReply = ReplyEnum.YES;
                return result;
            }
            else
            {
                string str = "";
                string data = parameters.Param.Data;
                // Other models match exactly and case-sensitively. "OFF" gives "SENALM,OFF#",
                // "SEL" gives the query "SENALM#", and any other value is appended as in the first
                // branch, so "1,60" gives "SENALM,1,60#".
                if (data == "OFF")
                {
                    str = "SENALM,OFF#";
                }
                else if (data == "SEL")
                {
                    str = "SENALM#";
                }
                else
                {
                    str = string.Format(string.Format("SENALM,{0}#", data));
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
