using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.YW.Cmd
{
    /// <summary>
    /// 查询参数配置
    /// </summary>
    class GET_GBC_CONFIG : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Only the exact "CL10" is lowered; other MacName values pass through unchanged.
            var Model = parameters.GetExtend("MacName");
            //YW宇卫CL12
            if (Model == "CL10") Model = "cl10";
            string str = "AT+GTRTO="+ Model + ",2,GBC,1,,,,FFFF$";
            // The reply is matched by "GTALS", the same code the other single-section queries use.
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(str),
                CanReply = ReplyEnum.YES,
                 RespondCode = Encoding.ASCII.GetBytes("GTALS")
            };
        }
    }

}
