/*
 * Builds a CMD frame with local HHmmss time whose text is speed123456, a space, then Param.Data
 * unchanged. For example, 100 gives speed123456 100. The result asks for a reply matched on
 * CONFIG.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 速度报警
    /// </summary>
    class SPEEDALARM : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            var resultData = new CmdResultData();
            resultData.Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},CMD,{1},speed123456 {2}#", parameters.Macid, DateTime.Now.ToString("HHmmss"), parameters.Param.Data));
            resultData.CanReply = ReplyEnum.YES;
            resultData.RespondCode = Encoding.ASCII.GetBytes("CONFIG");
            return resultData;
        }
    }
}
