using System;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 忘电模式设置
    /// 规格：DEFENCE,ON,mmss,min#
    /// 举例:DEFENCE#
    /// </summary>
    class FORMODE : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// string LowTiem, int LowAlarm
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            // This throws if Param.Data is null. The split result is read only while choosing str.
            string[] param = parameters.Param.Data.Trim().Split(',');
       
            string str = "";
            if (param[0] == "0")
            {
                str = "DEFENCE,OFF#";
            }
            else if (param[0] == "-1")
            {
                str = "DEFENCE#";
            }
            else
            {
                // This branch reads param[1], so input without a comma throws
                // IndexOutOfRangeException.
                str = string.Format(string.Format("DEFENCE,{0}#",param[1]));
            }

            CmdResultData result = new CmdResultData();
            // The payload is the defence command chosen into str above.
            result.Data = Assembles.Assemble(str);
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;

            return result;
        }
    }
}
