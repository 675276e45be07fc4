/*
 * Builds a D1 frame with local HHmmss time and Param.Data. Unlike ACCD1, there is no trailing 1
 * field, and this frame asks for a reply matched on CONFIG.
 */
using System;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 工作模式设定指令
    /// </summary>
    class WORKMODEL : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var result = new CmdResultData();
            result.Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},D1,{1},{2}#", parameters.Macid, DateTime.Now.ToString("HHmmss"), parameters.Param.Data));
            result.CanReply = ReplyEnum.YES;
            result.RespondCode = Encoding.ASCII.GetBytes("CONFIG");
            return result;
        }
    }
}
