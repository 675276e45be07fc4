/*
 * Inserts the first two comma-separated items of Param.Data into a fixed MD template, so a,b gives
 * ...,1,a,1,b,60,3,30#. The other numbers are literals, and the reply is matched on CONFIG.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 设置定时上报模式
    /// </summary>
    class TIMPLUS : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var param = parameters.Param.Data.Split(',');
            var result = new CmdResultData();
            result.Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},MD,{1},1,{2},1,{3},60,3,30#", parameters.Macid, DateTime.Now.ToString("HHmmss"), param[0], param[1]));
            result.CanReply = ReplyEnum.YES;
            result.RespondCode = Encoding.ASCII.GetBytes("CONFIG");
            return result;
        }
    }
}
