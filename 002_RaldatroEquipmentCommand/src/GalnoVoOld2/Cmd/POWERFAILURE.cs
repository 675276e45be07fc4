/*
 * Turns comma-separated parameters into a POWERALM text that switches the power-failure alarm off,
 * queries it, or switches it on with optional fields. The text is framed with response code 0x80,
 * and replies are allowed.
 */
using System;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 低电报警设置
    /// 规格：POWERALM,OFF|SEL#或POWERALM,ON,2,1030#
    /// 举例:POWERALM,1,20,0538#
    ///     POWERALM,OFF#
    ///     POWERALM#
    ///     POWERALM,ON,2,1030#
    /// </summary>
    class POWERFAILURE : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// string LowTiem, int LowAlarm
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            string str = "";
            // The data is trimmed and then split. An input starting with "ON" needs at least three
            // values, or the param[2] checks below throw.
            string[] param = parameters.Param.Data.Trim().Split(',');
            if (param[0] == "OFF")
            {
                str = "POWERALM,OFF#";
            }

            if (param[0] == "SEL")
            {
                str = "POWERALM#";
            }

            // Under ON, an empty second value or a third value of "-1" drops that field.
            // "ON,2,1030" gives "POWERALM,ON,2,1030#", "ON,2,-1" gives "POWERALM,ON,2#",
            // "ON,,1030" gives "POWERALM,ON,1030#", and "ON,,-1" gives "POWERALM,ON#".
            if (param[0] == "ON" && param[2] != "-1" && param[1] != "")
            {
                str = string.Format(string.Format("POWERALM,ON,{0},{1}#",param[1],param[2]));
            }
            if (param[0] == "ON" && param[2] == "-1" && param[1] != "")
            {
                str = string.Format(string.Format("POWERALM,ON,{0}#", param[1]));
            }
            if (param[0] == "ON" && param[2] != "-1" && param[1] == "")
            {
                str = string.Format(string.Format("POWERALM,ON,{0}#",param[2]));
            }
            if (param[0] == "ON" && param[2] == "-1" && param[1] == "")
            {
                str = string.Format(string.Format("POWERALM,ON#"));
            }

            // A first value other than OFF, SEL or ON leaves str empty, so an empty text is
            // framed.
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(str);
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;

            return result;
        }
    }
}
