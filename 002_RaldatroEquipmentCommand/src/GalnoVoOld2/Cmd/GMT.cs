/*
 * Builds either a time-zone query or a time-zone set command, depending on whether the parameter
 * data is blank. Both are framed by Assemble with response code 0x80, and replies are allowed.
 */
using System;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 设置/查询时区
    /// 规格：GMT#或GMT,1,11#
    /// 举例:GMT#或GMT,1,11#(东11区)
    /// </summary>
    class GMT : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            // Data that is empty or only whitespace sends the query "GMT#".
            if (parameters.Param.Data.Trim() == "")
            {
                CmdResultData result = new CmdResultData();
                result.Data = Assembles.Assemble("GMT#");
                result.RespondCode = new byte[] { 0x80 };
                result.CanReply = ReplyEnum.YES;
                return result;
            }
            else
            {
                CmdResultData result = new CmdResultData();
                // Any other value is placed after "GMT,1," without trimming or checking. For
                // example, "8" gives "GMT,1,8#".
                result.Data = Assembles.Assemble(string.Format("GMT,1,{0}#", parameters.Param.Data));
                result.RespondCode = new byte[] { 0x80 };
                result.CanReply = ReplyEnum.YES;
                return result;
            }
        }
    }
}
