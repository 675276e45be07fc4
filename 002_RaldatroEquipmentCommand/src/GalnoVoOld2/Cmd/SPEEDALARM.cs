/*
 * Builds an overspeed alarm command that is either off or carries three values. Both branches
 * frame the text with Assemble, use response code 0x80 and allow a reply.
 */
using System;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 超速报警设置
    /// 规格：SPEED,0或SPEED,i,i#
    /// 举例:SPEED,5,50,1300#
    /// </summary>
    class SPEEDALARM : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(Data.ParamData parameters)
        {
            string[] param = parameters.Param.Data.Split(',');
            // A first value of "0" disables the alarm with "SPEED,0#", whatever follows it.
            if (param[0] == "0")
            {
                CmdResultData result = new CmdResultData();
                result.Data = Assembles.Assemble(string.Format("SPEED,0#"));
                result.RespondCode = new byte[] { 0x80 };
                result.CanReply = ReplyEnum.YES;
                return result;
            }
            else
            {
                // Otherwise both the second and the third value must be non-empty, or an
                // ArgumentException is thrown. With fewer than three values, indexing throws
                // first. For example, "5,50,1300" gives "SPEED,5,50,1300#", and any fourth value
                // is dropped.
                if ((param[1] == "" && param[2] == "") || param[2] == "" || param[1] == "")
                    throw new ArgumentException("超速时间和超速阀值都不能为空");
                CmdResultData result2 = new CmdResultData();
                result2.Data = Assembles.Assemble(string.Format("SPEED,{0},{1},{2}#",param[0],param[1],param[2]));
                result2.RespondCode = new byte[] { 0x80 };
                result2.CanReply = ReplyEnum.YES;
                return result2;
            }
        }
    }
}
