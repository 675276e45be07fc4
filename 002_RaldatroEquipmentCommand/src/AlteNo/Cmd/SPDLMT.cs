/*
 * Builds a CMD text command that sets an alarm speed and its duration from two comma-separated
 * values. It awaits a reply matched on CONFIG.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 设置报警速度和持续时间
    /// </summary>
    class SPDLMT : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            // At least two fields are needed: 80,10 gives SPDLMT123456 80 10. A value with no
            // comma makes data[1] throw IndexOutOfRangeException, and any fields after the second
            // are ignored.
            var data = parameters.Param.Data.Split(',');
            
            var resultData = new CmdResultData();
            resultData.Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},CMD,{1},SPDLMT123456 {2} {3}#", parameters.Macid, DateTime.Now.ToString("HHmmss"), data[0], data[1]));
            resultData.CanReply = ReplyEnum.YES;
            resultData.RespondCode = Encoding.ASCII.GetBytes("CONFIG");
            return resultData;
        }
    }
}
