/*
 * Builds a WKMD frame with UTC HHmmss time and Param.Data, and awaits a reply matched on CONFIG.
 * The tag is written as WKMD followed by a space before the comma.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class WORKNEW : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var text = $"*HQ,{parameters.Macid},WKMD ,{DateTime.UtcNow.ToString("HHmmss")},{parameters.Param.Data}#";
            var result = new CmdResultData();
            result.Data = Encoding.ASCII.GetBytes(text);
            result.CanReply = ReplyEnum.YES;
            result.RespondCode = Encoding.ASCII.GetBytes("CONFIG");
            return result;
        }
    }
}
