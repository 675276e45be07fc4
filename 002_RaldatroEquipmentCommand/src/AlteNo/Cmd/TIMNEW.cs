/*
 * Builds a TIM frame from the device id, Assembles.GetTime and the first three comma-separated
 * items of Param.Data. Fewer than three items throw IndexOutOfRangeException. A reply is expected,
 * but no RespondCode is set.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class TIMNEW : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var param = parameters.Param.Data.Split(',');
            var result = new CmdResultData();
            result.Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},TIM,{1},{2},{3},{4}#", parameters.Macid, Assembles.GetTime, param[0], param[1], param[2]));
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
